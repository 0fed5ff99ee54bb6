/*
 * Friend screens of the account menu: adding a friend by boku id search, answering friend
 * requests, the friend list, one friend's profile and the blacklist. Each class builds its view
 * from a prefab through the shared Network__Account__Manager (account), moves mag.main to the
 * state of the screen it shows, and posts forms to the server in coroutines, reading the answer
 * with account.Reply__Lines and account.Term__Reply. The user being shown is account.user_Select,
 * which a search reply or a list selection fills before a request, profile or detail screen opens.
 * Back paths rebuild the previous screen by calling its entry method with a from id that says
 * whether to reset pages and input.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Add a friend: search a user by boku id (add_friend__search), then send a request with a
/// message (add_friend__submit). A guest's profile in multiplayer leads to the request as well.
/// </summary>
public class Network__Account__Add_Friend : MyBehaviour
{
	public Manager mag;
	/// <summary>
	/// Shared account helpers used by every screen here: view creation and destruction, forms,
	/// reply parsing, the local user lists and the selected user.
	/// </summary>
	public Network__Account__Manager account;

	public GameObject search_Prefab;
	/// <summary>
	/// The live search view; Destory removes it before any other view of this class is built.
	/// </summary>
	GameObject search_Obj;
	[NonSerialized] public Network__Account__Add_Friend__Search__Prefab search_Cls;
	public GameObject submit_Prefab;
	GameObject submit_Obj;
	[NonSerialized] public Network__Account__Add_Friend__Submit__Prefab submit_Cls;

	/// <summary>
	/// The typed boku id, kept across Search calls unless the search is entered from the menu.
	/// </summary>
	string keyword = string.Empty;
	string content = string.Empty;
	/// <summary>
	/// Whether user_Select holds a search result; it shows the result board and guards the Add
	/// Friend and portrait taps.
	/// </summary>
	bool is_Found;
	/// <summary>
	/// Whether the request went through; once true the send button is hidden and the message can no
	/// longer be edited.
	/// </summary>
	bool is_Sent;
	/// <summary>
	/// Passed by ref to the user detail, so the page stays where it was between visits.
	/// </summary>
	int detail_Page = 1;

	public _Search _search = new _Search();
	public class _Search
	{
		/// <summary>
		/// Where the search was entered from; only _from.menu clears the keyword and the result.
		/// </summary>
		public int from;
		public _From _from = new _From();
		public class _From
		{
			public int menu, detail, submit;
		}
	}
	public _Submit _submit = new _Submit();
	public class _Submit
	{
		/// <summary>
		/// Where the submit screen was entered from; Submit__Back uses it, and a return from the
		/// detail keeps it.
		/// </summary>
		public int from;
		public _From _from = new _From();
		public class _From
		{
			public int search, guest_Profile, detail;
		}
		/// <summary>
		/// Longest request message, in characters, that Submit__Keyboard keeps.
		/// </summary>
		public readonly int content__Length = 60;
	}
	/// <summary>
	/// Which screen Detail__Back rebuilds: the submit screen when true, the search otherwise.
	/// </summary>
	bool detail_From_Submit;

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "ADD FRIEND";
		public string keyword = "Boku id";
		public string search__None = "No user has this boku id.";
		public string search__Self = "This is you.";
		public string search__Friend = "Already your friend.";
		public string add_Friend = "ADD FRIEND";
		public string submit = "SEND";
		public string content = "Hello!";
		public string submit__Sent = "Your request was sent.";
		public string submit__Fail__Title = "REQUEST FAILED";
		public string submit__Fail__Content = "The request could not be sent.";
		public string detail = "PROFILE";
	}

	/// <summary>
	/// Must run before any Search or Submit: until then every from id is 0, so all would compare
	/// equal and, for example, any entry would clear the search.
	/// </summary>
	public void Init()
	{
		int n = -1;
		Order(ref n, ref _search._from.menu);
		Order(ref n, ref _search._from.detail);
		Order(ref n, ref _search._from.submit);
		// Each group starts its counter again; ids are only compared with ids of their own group.
		n = -1;
		Order(ref n, ref _submit._from.search);
		Order(ref n, ref _submit._from.guest_Profile);
		Order(ref n, ref _submit._from.detail);
	}

	/// <summary>
	/// Destroys both views through account, which clears the fields by ref, and drops the component
	/// references with them, so one call clears whichever view is up.
	/// </summary>
	void Destory()
	{
		account.View__Destory(ref search_Obj);
		account.View__Destory(ref submit_Obj);
		search_Cls = null;
		submit_Cls = null;
	}

	// Search

	public void Search(int From)
	{
		// From the menu the search starts empty; back from submit or detail keeps keyword and
		// result, so the same search shows again.
		if (From == _search._from.menu)
		{
			Set(ref keyword, string.Empty);
			False(ref is_Found);
		}
		Set(ref _search.from, From);
		// The submit view is removed here as well, since a return from submit comes through this
		// method.
		Destory();
		// The component is fetched and initialised only when a new view is made.
		if (account.Term__View__Instantiate(ref search_Obj, search_Prefab, "Add_Friend_Search"))
		{
			search_Cls = search_Obj.GetComponent<Network__Account__Add_Friend__Search__Prefab>();
			search_Cls.Init();
		}
		// Any dialog is closed with search.main as the state to land on, making the search inputs
		// live.
		mag.ui.message.Disable(_State.network.account.add_Friend.search.main, true);
		account.View__Menu(mag.ui.menu._id.account.add_Friend.search, _text.title);
		// No message is passed; the message line only appears if the found user is the player or
		// already a friend.
		Search__Refresh(string.Empty);
		mag.sound.Tap();
	}

	void Search__Refresh(string Message)
	{
		// The input shows the keyword, or the placeholder text when nothing is typed.
		Language_Set(search_Cls.input_Field__Text__Objs, ref search_Cls.input_Field__Text__Labels, keyword.Length > 0 ? keyword : _text.keyword, @dynamic);
		// The message line is shown only for a non-empty Message, such as the not-found or
		// network-fail text from Search_.
		Active(search_Cls.message__Root, Message.Length > 0);
		Language_Set(search_Cls.message__Text__Objs, ref search_Cls.message__Text__Labels, Message);
		Active(search_Cls.board__Root, is_Found);
		if (is_Found)
		{
			// The result stays in account.user_Select, so Submit and Detail show the same user
			// afterwards.
			Network__Account__Manager.___User u = account.user_Select;
			account.Board__Set(u, ref search_Cls.portrait__Pivot, ref search_Cls.portrait__Obj, ref search_Cls.portrait__Cls, search_Cls.name__Text__Objs, ref search_Cls.name__Text__Labels, ref search_Cls.name__Gender__Sprite, search_Cls.boku_Id__Text__Objs, ref search_Cls.boku_Id__Text__Labels);
			Active(search_Cls.button__Add_Friend__Root, Term__Add());
			Language_Set(search_Cls.button__Add_Friend__Text__Objs, ref search_Cls.button__Add_Friend__Text__Labels, _text.add_Friend);
			// These checks come after the message line was set, so for the player or a friend they
			// replace whatever Message was passed.
			if (u.boku_Id == Global.account.boku_Id)
			{
				Active(search_Cls.message__Root, true);
				Language_Set(search_Cls.message__Text__Objs, ref search_Cls.message__Text__Labels, _text.search__Self);
			}
			else if (account.local.Term__User__In__Friend_List(u.boku_Id))
			{
				Active(search_Cls.message__Root, true);
				Language_Set(search_Cls.message__Text__Objs, ref search_Cls.message__Text__Labels, _text.search__Friend);
			}
		}
	}

	/// <summary>
	/// True when the selected user is neither the signed-in player nor in the local friend list; it
	/// both shows the button and guards the tap.
	/// </summary>
	bool Term__Add()
	{
		return account.user_Select.boku_Id != Global.account.boku_Id && !account.local.Term__User__In__Friend_List(account.user_Select.boku_Id);
	}

	public void Search__Back()
	{
		Destory();
		account.main.Menu(false);
	}

	public void Search__Input__Input_Field()
	{
		// Search__Keyboard receives the text; the keyboard starts with the current keyword.
		account.Keyboard__Open(Search__Keyboard, keyword, TouchScreenKeyboardType.ASCIICapable);
	}

	void Search__Keyboard(string Text)
	{
		// Cut to the sign-up limit for boku ids, then trimmed so spaces around the id are not
		// sent; the previous result stays until a new search.
		Set(ref keyword, account.Text__Clean(Text, account.sign_Up._boku_Id.length_Max).Trim());
		Search__Refresh(string.Empty);
	}

	public void Search__Input__Search()
	{
		// With an empty keyword nothing happens, not even the tap sound.
		if (keyword.Length > 0)
		{
			// search.search marks a search in progress; Search_ checks it when the answer arrives.
			mag.main.State__Set(_State.network.account.add_Friend.search.search);
			StartCoroutine(Search_());
			mag.sound.Tap();
		}
	}

	/// <summary>
	/// Posts the keyword as Post__User_ID. A success reply with a second line carries the user; no
	/// lines at all is reported as a network failure, any other reply as no such user.
	/// </summary>
	IEnumerator Search_()
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", keyword);
		WWW m_Post = new WWW(_Path.url.server.account.add_Friend.search, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		// The lines are already read, so the request is released before they are used.
		m_Post.Dispose();

		// Left while searching: the answer has no screen.
		if (!mag.main.Term__State(_State.network.account.add_Friend.search.search))
		{
			yield break;
		}
		// Back to search.main first, so the search inputs work again whatever the answer.
		mag.main.State__Set(_State.network.account.add_Friend.search.main);
		// A success with only one line counts as not found: the user record is read from lines[1].
		if (account.Term__Reply(lines, account._reply.success) && lines.Length > 1)
		{
			// The record goes through String_Resolve before it is loaded into user_Select.
			account.User__Set__From_Local(ref account.user_Select, String_Resolve(lines[1]));
			True(ref is_Found);
			Search__Refresh(string.Empty);
		}
		else
		{
			False(ref is_Found);
			Search__Refresh(lines == null ? account._text.network_Fail__Content : _text.search__None);
		}
	}

	public void Search__Input__Add_Friend()
	{
		// Checked again at the tap, not only by the button's visibility.
		if (is_Found && Term__Add())
		{
			Submit(_submit._from.search);
		}
	}

	public void Search__Input__Portrait()
	{
		if (is_Found)
		{
			// False: Detail__Back returns to the search.
			Detail(false);
		}
	}

	// Submit

	public void Submit(int From)
	{
		// A return from the detail keeps the typed message, the sent flag and the entry point; any
		// other entry records where it came from and starts over with the default message, unsent.
		if (From != _submit._from.detail)
		{
			Set(ref _submit.from, From);
			Set(ref content, _text.content);
			False(ref is_Sent);
		}
		// Also removes the search view that led here.
		Destory();
		if (account.Term__View__Instantiate(ref submit_Obj, submit_Prefab, "Add_Friend_Submit"))
		{
			submit_Cls = submit_Obj.GetComponent<Network__Account__Add_Friend__Submit__Prefab>();
			submit_Cls.Init();
		}
		mag.ui.message.Disable(_State.network.account.add_Friend.submit.main, true);
		mag.ui.gameplay.Enable(false);
		account.View__Menu(mag.ui.menu._id.account.add_Friend.submit, _text.title);
		Submit__Refresh();
		mag.sound.Tap();
	}

	/// <summary>
	/// Redraws from user_Select and content; the send button and the sent message are shown one at
	/// a time, by is_Sent.
	/// </summary>
	void Submit__Refresh()
	{
		account.Board__Set(account.user_Select, ref submit_Cls.portrait__Pivot, ref submit_Cls.portrait__Obj, ref submit_Cls.portrait__Cls, submit_Cls.name__Text__Objs, ref submit_Cls.name__Text__Labels, ref submit_Cls.name__Gender__Sprite, submit_Cls.boku_Id__Text__Objs, ref submit_Cls.boku_Id__Text__Labels);
		Language_Set(submit_Cls.input_Field__Text__Objs, ref submit_Cls.input_Field__Text__Labels, content, @dynamic);
		Active(submit_Cls.button__Submit__Root, !is_Sent);
		Language_Set(submit_Cls.button__Submit__Text__Objs, ref submit_Cls.button__Submit__Text__Labels, _text.submit);
		Active(submit_Cls.message__Root, is_Sent);
		Language_Set(submit_Cls.message__Text__Objs, ref submit_Cls.message__Text__Labels, _text.submit__Sent);
	}

	public void Submit__Back()
	{
		// A request started from a guest profile goes back to that profile in multiplayer; search
		// and detail entries go back to the search, which keeps its keyword and result.
		if (_submit.from == _submit._from.guest_Profile)
		{
			Destory();
			mag.multi.guest_Profile._Start();
		}
		else
		{
			Search(_search._from.submit);
		}
	}

	public void Submit__Input__Input_Field()
	{
		if (!is_Sent)
		{
			// Opens the keyboard with the current message; Submit__Keyboard receives the text.
			account.Keyboard__Open(Submit__Keyboard, content, TouchScreenKeyboardType.Default);
		}
	}

	void Submit__Keyboard(string Text)
	{
		// Cut to content__Length (60) characters; unlike the keyword it is not trimmed.
		Set(ref content, account.Text__Clean(Text, _submit.content__Length));
		Submit__Refresh();
	}

	public void Submit__Input__Submit()
	{
		// Blocks a second send once sent; the progress dialog shows until Submit_ has an answer.
		if (!is_Sent)
		{
			mag.ui.message.Progress(account._text.connecting, false);
			StartCoroutine(Submit_());
			mag.sound.Tap();
		}
	}

	/// <summary>
	/// Posts the selected user's boku id and the message. Success marks the request sent and closes
	/// the progress dialog onto submit.main; no lines goes to account.Network_Fail with the fail
	/// state; any other reply shows an OK dialog. In both failures is_Sent stays false, so the
	/// player can send again.
	/// </summary>
	IEnumerator Submit_()
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", account.user_Select.boku_Id);
		m_Form.AddField("Post__Message", content);
		WWW m_Post = new WWW(_Path.url.server.account.add_Friend.submit, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		if (account.Term__Reply(lines, account._reply.success))
		{
			True(ref is_Sent);
			mag.ui.message.Disable(_State.network.account.add_Friend.submit.main, true);
			Submit__Refresh();
		}
		else if (lines == null)
		{
			account.Network_Fail(_State.network.account.add_Friend.submit.fail);
		}
		else
		{
			mag.ui.message.OK(_State.network.account.add_Friend.submit.fail, _text.submit__Fail__Title, _text.submit__Fail__Content, account._text.ok);
		}
	}

	/// <summary>
	/// The OK of the failure dialog lands on submit.main, where the view and message are still up.
	/// </summary>
	public void Submit__Submit__Fail__Input__Ok()
	{
		mag.ui.message.Disable(_State.network.account.add_Friend.submit.main, true);
		mag.sound.Tap();
	}

	public void Submit__Input__Portrait()
	{
		Detail(true);
	}

	// Detail

	void Detail(bool Is_From_Submit)
	{
		// Records which screen to rebuild, removes both views and hands the detail of user_Select
		// to account, with detail_Page by ref.
		Set(ref detail_From_Submit, Is_From_Submit);
		Destory();
		account.User_Detail__Start(_State.network.account.add_Friend.detail, _text.detail, ref detail_Page);
	}

	public void Detail__Input__Page(int Toggle)
	{
		account.User_Detail__Page(ref detail_Page, Toggle);
	}

	public void Detail__Back()
	{
		// The detail view is removed before the chosen screen is rebuilt.
		account.User_Detail__Destory();
		if (detail_From_Submit)
		{
			Submit(_submit._from.detail);
		}
		else
		{
			Search(_search._from.detail);
		}
	}
}

/// <summary>
/// Friend requests to the signed-in user (the poll's list): take one (friend_verify__add) or
/// decline it, with the blacklist if ticked (blacklist__add, else friend__remove).
/// </summary>
public class Network__Account__Friend_Verify : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	public GameObject verify_Prefab;
	/// <summary>
	/// The live request view; Destory clears it together with the success view.
	/// </summary>
	GameObject verify_Obj;
	[NonSerialized] public Network__Account__Friend_Verify__Prefab verify_Cls;
	public GameObject success_Prefab;
	GameObject success_Obj;
	[NonSerialized] public Network__Account__Friend_Verify_Success__Prefab success_Cls;

	/// <summary>
	/// Page of the request list: 1 on entry from the main menu, kept on returns; List__Refresh
	/// stores the page User_List__Menu returns.
	/// </summary>
	int page = 1;
	int detail_Page = 1;
	/// <summary>
	/// The blacklist tick of the decline dialog; Decline_ reads it to pick the server call.
	/// </summary>
	bool is_Blacklist;

	public _List _list = new _List();
	/// <summary>
	/// from ids: main resets the page, back keeps it.
	/// </summary>
	public class _List
	{
		public int from;
		public _From _from = new _From();
		public class _From
		{
			public int main, back;
		}
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "FRIEND REQUESTS";
		public string none = "No friend requests.";
		public string decline = "DECLINE";
		public string add = "ADD";
		public string decline__Title = "DECLINE";
		public string decline__Content = "Decline the request of [Player_Name] ?";
		public string decline__Blacklist = "Blacklist";
		public string success = "You are friends now.";
		public string send_Message = "SEND MESSAGE";
		public string detail = "PROFILE";
	}

	public void Init()
	{
		int n = -1;
		Order(ref n, ref _list._from.main);
		Order(ref n, ref _list._from.back);
	}

	void Destory()
	{
		account.View__Destory(ref verify_Obj);
		account.View__Destory(ref success_Obj);
		verify_Cls = null;
		success_Cls = null;
	}

	/// <summary>
	/// The list is drawn from the cached account.local.verifies first, so it shows at once, then a
	/// fresh copy is downloaded.
	/// </summary>
	public void List(int From)
	{
		if (From == _list._from.main)
		{
			One(ref page);
		}
		Destory();
		List__Refresh();
		account.Check__Time__Menu();
		mag.sound.Tap();
		StartCoroutine(List__Download_());
	}

	void List__Refresh()
	{
		// Rows show the request date and the request message.
		List<Network__Account__Manager.___User> users = account.local.verifies;
		Set(ref page, account.User_List__Menu(_State.network.account.friend_Verify.list, _text.title, page, users.Count));
		mag.ui.gameplay.Enable(false);
		account.User_List__Rows(page, users, _text.none, (i, u) => account.User_List__Set(i, u, account.DateTime__Text(u.date_Update), u.content, 0, false));
	}

	/// <summary>
	/// On success the requests are rebuilt from the reply, from lines[1] on, and the prompt count
	/// set to their number. The list is redrawn only if it is still the current screen; otherwise
	/// the cache is just updated. Any other answer leaves the cache as it was.
	/// </summary>
	IEnumerator List__Download_()
	{
		WWW m_Post = new WWW(_Path.url.server.account._update.check.friend_Verify.request, account.Form__New());
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();
		if (account.Term__Reply(lines, account._reply.success))
		{
			account.Users__Set(account.local.verifies, lines, 1);
			Set(ref account._check__Friend_Verify.prompt, account.local.verifies.Count);
			if (mag.main.Term__State(_State.network.account.friend_Verify.list))
			{
				List__Refresh();
			}
		}
	}

	public void List__Back()
	{
		account.User_List__Back();
	}

	public void List__Input__Page(int Toggle)
	{
		// The changed page goes through User_List__Menu in List__Refresh, whose result replaces
		// it.
		page += Toggle;
		List__Refresh();
		mag.sound.Tap();
	}

	public void List__Input__User(int Slot)
	{
		// The request opens only when account.User_List__Select accepts the slot.
		if (account.User_List__Select(page, Slot, account.local.verifies))
		{
			Verify();
		}
	}

	// Verify

	void Verify()
	{
		Destory();
		if (account.Term__View__Instantiate(ref verify_Obj, verify_Prefab, "Friend_Verify"))
		{
			verify_Cls = verify_Obj.GetComponent<Network__Account__Friend_Verify__Prefab>();
			verify_Cls.Init();
		}
		mag.ui.message.Disable(_State.network.account.friend_Verify.verify.main, true);
		account.View__Menu(mag.ui.menu._id.account.friend_Verify, _text.title);
		Network__Account__Manager.___User u = account.user_Select;
		account.Board__Set(u, ref verify_Cls.portrait__Pivot, ref verify_Cls.portrait__Obj, ref verify_Cls.portrait__Cls, verify_Cls.name__Text__Objs, ref verify_Cls.name__Text__Labels, ref verify_Cls.name__Gender__Sprite, verify_Cls.boku_Id__Text__Objs, ref verify_Cls.boku_Id__Text__Labels);
		Language_Set(verify_Cls.content__Text__Objs, ref verify_Cls.content__Text__Labels, u.content, @dynamic);
		Language_Set(verify_Cls.button__Decline__Text__Objs, ref verify_Cls.button__Decline__Text__Labels, _text.decline);
		Language_Set(verify_Cls.button__Add__Text__Objs, ref verify_Cls.button__Add__Text__Labels, _text.add);
		mag.sound.Tap();
	}

	public void Verify__Back()
	{
		Destory();
		// Back keeps the list page.
		List(_list._from.back);
	}

	/// <summary>
	/// Also reached from the success screen; Detail__Back tells the two apart by the friend list.
	/// </summary>
	public void Verify__Input__Portrait()
	{
		Destory();
		account.User_Detail__Start(_State.network.account.friend_Verify.detail, _text.detail, ref detail_Page);
	}

	public void Detail__Input__Page(int Toggle)
	{
		account.User_Detail__Page(ref detail_Page, Toggle);
	}

	public void Detail__Back()
	{
		account.User_Detail__Destory();
		// After a successful add, Add_ reloads the friend list before showing success, so a user
		// found there returns to the success screen and any other to the request.
		if (account.local.Term__User__In__Friend_List(account.user_Select.boku_Id))
		{
			Success();
		}
		else
		{
			Verify();
		}
	}

	public void Verify__Input__Add()
	{
		mag.ui.message.Progress(account._text.connecting, false);
		StartCoroutine(Add_());
		mag.sound.Tap();
	}

	/// <summary>
	/// Success drops the request locally, waits for the friend list to reload, then shows success.
	/// No lines closes the progress dialog onto the request for another try. Any other reply treats
	/// the request as gone: it is dropped and the list shown again.
	/// </summary>
	IEnumerator Add_()
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", account.user_Select.boku_Id);
		WWW m_Post = new WWW(_Path.url.server.account.friend_Verify.add, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		if (account.Term__Reply(lines, account._reply.success))
		{
			Verify__Remove();
			yield return StartCoroutine(account.Friend_List__Download_());
			Success();
		}
		else if (lines == null)
		{
			mag.ui.message.Disable(_State.network.account.friend_Verify.verify.main, true);
		}
		else
		{
			// The request is gone (withdrawn or taken elsewhere).
			Verify__Remove();
			List(_list._from.back);
		}
	}

	/// <summary>
	/// Looks the request up by boku id in local.verifies; if none is found nothing is removed. The
	/// prompt count is set to what is left either way, e.g. 3 requests with one taken gives 2.
	/// </summary>
	void Verify__Remove()
	{
		Network__Account__Manager.___User u = account.User__Find(account.local.verifies, account.user_Select.boku_Id);
		if (u != null)
		{
			account.local.verifies.Remove(u);
		}
		Set(ref account._check__Friend_Verify.prompt, account.local.verifies.Count);
	}

	public void Verify__Input__Decline()
	{
		string content = _text.decline__Content;
		// The request dialog names the user by user_Name.
		String_Replace(ref content, str_Key_Player_Name, account.user_Select.user_Name);
		mag.ui.message.Confirm_Check_Box(_State.network.account.friend_Verify.decline_Confirm, _text.decline__Title, content, @dynamic);
		// The tick is bound to the yes button and to is_Blacklist.
		mag.ui.message.Check_Box(mag.ui.message.common.button._id.yes, ref is_Blacklist, false);
		mag.ui.message.Check_Box_Text(mag.ui.message.common.button._id.yes, _text.decline__Blacklist, -1);
		mag.sound.Tap();
	}

	public void Input__Verify__Confirm__Decline__Check_Box()
	{
		mag.ui.message.Check_Box_Toggle(mag.ui.message.common.button._id.yes, ref is_Blacklist);
		mag.sound.Tap();
	}

	public void Input__Verify__Confirm__Decline__No()
	{
		mag.ui.message.Disable(_State.network.account.friend_Verify.verify.main, true);
		mag.sound.Tap();
	}

	public void Input__Verify__Confirm__Decline__Yes()
	{
		mag.ui.message.Progress(account._text.connecting, false);
		StartCoroutine(Decline_());
		mag.sound.Tap();
	}

	/// <summary>
	/// Posts to blacklist.add when ticked, otherwise to friend_Profile.remove. Any answer, success
	/// or not, drops the request locally, and a blacklisting reloads the friend list as well; with
	/// no answer the request stays. The list is shown again in every case.
	/// </summary>
	IEnumerator Decline_()
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", account.user_Select.boku_Id);
		WWW m_Post = new WWW(is_Blacklist ? _Path.url.server.account.blacklist.add : _Path.url.server.account.friend_Profile.remove, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		if (lines != null)
		{
			Verify__Remove();
			if (is_Blacklist)
			{
				yield return StartCoroutine(account.Friend_List__Download_());
			}
		}
		List(_list._from.back);
	}

	// Success

	void Success()
	{
		Destory();
		if (account.Term__View__Instantiate(ref success_Obj, success_Prefab, "Friend_Verify_Success"))
		{
			success_Cls = success_Obj.GetComponent<Network__Account__Friend_Verify_Success__Prefab>();
			success_Cls.Init();
		}
		mag.ui.message.Disable(_State.network.account.friend_Verify.success, true);
		account.View__Menu(mag.ui.menu._id.account.friend_Verify_Success, _text.title);
		Network__Account__Manager.___User u = account.user_Select;
		account.Board__Set(u, ref success_Cls.portrait__Pivot, ref success_Cls.portrait__Obj, ref success_Cls.portrait__Cls, success_Cls.name__Text__Objs, ref success_Cls.name__Text__Labels, ref success_Cls.name__Gender__Sprite, success_Cls.boku_Id__Text__Objs, ref success_Cls.boku_Id__Text__Labels);
		Language_Set(success_Cls.message__Text__Objs, ref success_Cls.message__Text__Labels, _text.success);
		Language_Set(success_Cls.button__Send_Message__Text__Objs, ref success_Cls.button__Send_Message__Text__Labels, _text.send_Message);
		mag.sound.Tap();
	}

	public void Success__Back()
	{
		Destory();
		List(_list._from.back);
	}

	public void Input__Success__Portrait()
	{
		Verify__Input__Portrait();
	}

	public void Input__Success__Send_Message()
	{
		Destory();
		// The chat gets the entry from local.friends, reloaded by Add_, and falls back to
		// user_Select if it is not there.
		Network__Account__Manager.___User friend = account.User__Find(account.local.friends, account.user_Select.boku_Id);
		account.message_Chat._Start(friend != null ? friend : account.user_Select, account.message_Chat._from.friend_Verify);
	}
}

/// <summary>
/// The friends (friend_list__download), a page at a time; a friend opens the friend's profile.
/// </summary>
public class Network__Account__Friend_List : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	/// <summary>
	/// Page of the friend list: 1 on entry from the main menu, kept on returns.
	/// </summary>
	int page = 1;

	public _From _from = new _From();
	public class _From
	{
		public int main, back;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "FRIENDS";
		public string none = "No friends yet.";
	}

	public void Init()
	{
		int n = -1;
		Order(ref n, ref _from.main);
		Order(ref n, ref _from.back);
	}

	/// <summary>
	/// Draws the cached friends first, then downloads them again.
	/// </summary>
	public void _Start(int From)
	{
		if (From == _from.main)
		{
			One(ref page);
		}
		Refresh();
		mag.sound.Tap();
		StartCoroutine(Download_());
	}

	void Refresh()
	{
		List<Network__Account__Manager.___User> users = account.local.friends;
		Set(ref page, account.User_List__Menu(_State.network.account.friend.list, _text.title, page, users.Count));
		// Rows show the last time online, the friend's introduction and the unread message count.
		account.User_List__Rows(page, users, _text.none, (i, u) => account.User_List__Set(i, u, account.Last_Online__Text(u.date_Last_Online), u.introduce, account.Message__Unread(u.boku_Id), false));
	}

	IEnumerator Download_()
	{
		yield return StartCoroutine(account.Friend_List__Download_());
		// Redrawn only if the list is still on screen; the download still updates the cache.
		if (mag.main.Term__State(_State.network.account.friend.list))
		{
			Refresh();
		}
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
		if (account.User_List__Select(page, Slot, account.local.friends))
		{
			// Entered with friend_List, so the profile's back returns to this list.
			account.friend_Profile.Main(account.friend_Profile._from.friend_List);
		}
	}
}

/// <summary>
/// A friend: send a message, the detail (rename there), and more: rename, take no messages from
/// the friend (friend__reject_message / friend__relieve_reject) or remove the friend
/// (friend__remove, or friend__remove_blacklist when ticked).
/// </summary>
public class Network__Account__Friend_Profile : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	public GameObject prefab;
	GameObject obj;
	[NonSerialized] public Network__Account__Friend_Profile__Prefab cls;

	/// <summary>
	/// Where the profile was entered from; Main__Back goes to the chat for message_Chat and to the
	/// friend list otherwise.
	/// </summary>
	int from;
	/// <summary>
	/// The blacklist tick of the remove dialog; Remove_ reads it to pick the server call.
	/// </summary>
	bool is_Blacklist;

	public _From _from = new _From();
	public class _From
	{
		public int friend_List, message_Chat;
	}

	public _Main _main = new _Main();
	public class _Main
	{
		/// <summary>
		/// Main and More reuse the prefab's three buttons, so each group's ids index
		/// cls.button__Text__Objs in the same order.
		/// </summary>
		public Button button = new Button();
		public class Button
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int send_Message, detail, more;
			}
		}
	}
	public _More _more = new _More();
	public class _More
	{
		public Button button = new Button();
		public class Button
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int rename, reject_Message, remove_Friend;
			}
		}
	}
	public _Detail _detail = new _Detail();
	public class _Detail
	{
		/// <summary>
		/// Detail page, set to 1 each time the detail opens.
		/// </summary>
		public int page = 1;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "FRIEND";
		public string send_Message = "MESSAGE";
		public string detail = "DETAIL";
		public string more = "MORE";
		public string rename = "RENAME";
		public string reject_Message = "REJECT MESSAGES";
		public string relieve_Reject = "TAKE MESSAGES";
		public string remove_Friend = "REMOVE";
		public string reject__Title = "REJECT MESSAGES";
		public string reject__Content = "Take no messages from [Player_Name] ?";
		public string relieve__Title = "TAKE MESSAGES";
		public string relieve__Content = "Take messages from [Player_Name] again?";
		public string remove__Title = "REMOVE FRIEND";
		public string remove__Content = "Remove [Player_Name] from your friends?";
	}

	/// <summary>
	/// Longest custom name, in characters, that Rename__Keyboard keeps.
	/// </summary>
	public readonly int custom_Name__Length = 20;

	public void Init()
	{
		int n = -1;
		Order(ref n, ref _from.friend_List);
		Order(ref n, ref _from.message_Chat);
		n = -1;
		Order(ref n, ref _main.button._id.send_Message);
		Order(ref n, ref _main.button._id.detail);
		Order(ref n, ref _main.button._id.more);
		n = -1;
		Order(ref n, ref _more.button._id.rename);
		Order(ref n, ref _more.button._id.reject_Message);
		Order(ref n, ref _more.button._id.remove_Friend);
	}

	void Destory()
	{
		account.View__Destory(ref obj);
		cls = null;
	}

	/// <summary>
	/// Builds the profile view afresh, closes any dialog onto State and shows user_Select with the
	/// reject mark when messages from this friend are rejected.
	/// </summary>
	void View(int State)
	{
		Destory();
		if (account.Term__View__Instantiate(ref obj, prefab, "Friend_Profile"))
		{
			cls = obj.GetComponent<Network__Account__Friend_Profile__Prefab>();
			cls.Init();
		}
		mag.ui.message.Disable(State, true);
		account.View__Menu(mag.ui.menu._id.account.friend_Profile, _text.title);
		Network__Account__Manager.___User u = account.user_Select;
		account.Board__Set(u, ref cls.portrait__Pivot, ref cls.portrait__Obj, ref cls.portrait__Cls, cls.name__Text__Objs, ref cls.name__Text__Labels, ref cls.name__Gender__Sprite, cls.boku_Id__Text__Objs, ref cls.boku_Id__Text__Labels);
		Active(cls.portrait__Reject__Root, u.is_Reject);
	}

	/// <summary>
	/// Id must be a valid index into the prefab's button arrays.
	/// </summary>
	void Button(int Id, string Text)
	{
		Language_Set(cls.button__Text__Objs[Id], ref cls.button__Text__Labels[Id], Text);
	}

	// Main

	public void Main(int From)
	{
		Set(ref from, From);
		Main_();
	}

	/// <summary>
	/// Also used by Detail__Back and More__Back; it keeps from, so back still leads to where the
	/// profile was entered.
	/// </summary>
	void Main_()
	{
		View(_State.network.account.friend.main);
		Button(_main.button._id.send_Message, _text.send_Message);
		Button(_main.button._id.detail, _text.detail);
		Button(_main.button._id.more, _text.more);
		mag.sound.Tap();
	}

	public void Main__Back()
	{
		Destory();
		if (from == _from.message_Chat)
		{
			account.message_Chat._Start(account.user_Select, account.message_Chat._from.back);
		}
		else
		{
			account.friend_List._Start(account.friend_List._from.back);
		}
	}

	public void Main__Input__Portrait()
	{
		Detail();
	}

	public void Main__Input__Send_Message()
	{
		Destory();
		account.message_Chat._Start(account.user_Select, account.message_Chat._from.friend_Profile);
	}

	public void Main__Input__Detail()
	{
		Detail();
	}

	public void Main__Input__More()
	{
		More();
	}

	// Detail

	void Detail()
	{
		One(ref _detail.page);
		Destory();
		account.User_Detail__Menu(_State.network.account.friend.detail, _text.title);
		Detail__Refresh();
		mag.sound.Tap();
	}

	void Detail__Refresh()
	{
		account.User_Detail__Other(account.user_Select, _detail.page, true);
		// Only page 1 shows the edit button on the name line; tapping it renames through
		// Detail__Input__Rename.
		if (_detail.page == 1)
		{
			Active(account._user_Detail.cls.button__Edit__Roots[account._user_Detail.line._id.other.user_Name], true);
		}
	}

	public void Detail__Back()
	{
		account.User_Detail__Destory();
		Main_();
	}

	public void Detail__Input__Page(int Toggle)
	{
		// Detail__Refresh redraws with the new page; the edit button follows the page.
		_detail.page += Toggle;
		Detail__Refresh();
		mag.sound.Tap();
	}

	public void Detail__Input__Rename()
	{
		More__Input__Rename();
	}

	// More

	void More()
	{
		// The reject button's label follows is_Reject: take messages again when rejected, reject
		// otherwise.
		View(_State.network.account.friend.more);
		Button(_more.button._id.rename, _text.rename);
		Button(_more.button._id.reject_Message, account.user_Select.is_Reject ? _text.relieve_Reject : _text.reject_Message);
		Button(_more.button._id.remove_Friend, _text.remove_Friend);
		mag.sound.Tap();
	}

	public void More__Back()
	{
		Main_();
	}

	public void More__Input__Portrait()
	{
		Detail();
	}

	public void More__Input__Rename()
	{
		// The keyboard starts with the friend's current custom name.
		account.Keyboard__Open(Rename__Keyboard, account.user_Select.custom_Name, TouchScreenKeyboardType.Default);
	}

	/// <summary>
	/// Cut to 20 characters; an empty text falls back to the friend's user_Name, and a name equal
	/// to the current one sends nothing.
	/// </summary>
	void Rename__Keyboard(string Text)
	{
		string name = account.Text__Clean(Text, custom_Name__Length);
		if (name.Length == 0)
		{
			Set(ref name, account.user_Select.user_Name);
		}
		if (name != account.user_Select.custom_Name)
		{
			StartCoroutine(Rename_(name));
		}
	}

	/// <summary>
	/// No progress dialog. On success the custom name is stored on user_Select and whichever of the
	/// detail or More screen is current is redrawn; on failure the name stays as it was.
	/// </summary>
	IEnumerator Rename_(string Name)
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", account.user_Select.boku_Id);
		m_Form.AddField("Post__Custom_Name", Name);
		WWW m_Post = new WWW(_Path.url.server.account.friend_List.user.upload, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		if (account.Term__Reply(lines, account._reply.success))
		{
			Set(ref account.user_Select.custom_Name, Name);
			if (mag.main.Term__State(_State.network.account.friend.detail))
			{
				Detail__Refresh();
			}
			else if (mag.main.Term__State(_State.network.account.friend.more))
			{
				More();
			}
		}
	}

	public void More__Input__Reject()
	{
		// The dialog matches is_Reject: a rejected friend is offered taking messages again, any
		// other rejecting; the friend is named by custom_Name.
		string content = account.user_Select.is_Reject ? _text.relieve__Content : _text.reject__Content;
		String_Replace(ref content, str_Key_Player_Name, account.user_Select.custom_Name);
		if (account.user_Select.is_Reject)
		{
			mag.ui.message.Confirm(_State.network.account.friend._more.confirm.relieve_Reject, _text.relieve__Title, content, @dynamic);
		}
		else
		{
			mag.ui.message.Confirm(_State.network.account.friend._more.confirm.reject_Message, _text.reject__Title, content, @dynamic);
		}
		mag.sound.Tap();
	}

	public void More__Input__Reject_Message__Confirm__Yes()
	{
		StartCoroutine(Reject_(_Path.url.server.account.friend_Profile.reject, true));
		mag.sound.Tap();
	}

	public void More__Input__Reject_Message__Confirm__No()
	{
		More();
	}

	public void More__Input__Relieve_Reject__Confirm__Yes()
	{
		StartCoroutine(Reject_(_Path.url.server.account.friend_Profile.relieve, false));
		mag.sound.Tap();
	}

	public void More__Input__Relieve_Reject__Confirm__No()
	{
		More();
	}

	/// <summary>
	/// Is_Reject is the flag stored on success. More rebuilds the view in every case, and its View
	/// call closes the progress dialog.
	/// </summary>
	IEnumerator Reject_(string Url, bool Is_Reject)
	{
		mag.ui.message.Progress(account._text.connecting, false);
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", account.user_Select.boku_Id);
		WWW m_Post = new WWW(Url, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		if (account.Term__Reply(lines, account._reply.success))
		{
			Set(ref account.user_Select.is_Reject, Is_Reject);
		}
		More();
	}

	public void More__Input__Remove_Friend()
	{
		string content = _text.remove__Content;
		String_Replace(ref content, str_Key_Player_Name, account.user_Select.custom_Name);
		// The tick label is the one of the request decline dialog.
		mag.ui.message.Confirm_Check_Box(_State.network.account.friend._more.confirm.remove_Friend, _text.remove__Title, content, @dynamic);
		mag.ui.message.Check_Box(mag.ui.message.common.button._id.yes, ref is_Blacklist, false);
		mag.ui.message.Check_Box_Text(mag.ui.message.common.button._id.yes, account.friend_Verify._text.decline__Blacklist, -1);
		mag.sound.Tap();
	}

	public void More__Input__Remove_Friend__Confirm__Check_Box()
	{
		mag.ui.message.Check_Box_Toggle(mag.ui.message.common.button._id.yes, ref is_Blacklist);
		mag.sound.Tap();
	}

	public void More__Input__Remove_Friend__Confirm__No()
	{
		More();
	}

	public void More__Input__Remove_Friend__Confirm__Yes()
	{
		mag.ui.message.Progress(account._text.connecting, false);
		StartCoroutine(Remove_());
		mag.sound.Tap();
	}

	/// <summary>
	/// Posts to remove_Blacklist when ticked, otherwise to remove. Success reloads the friend list
	/// and returns to it with its page kept; any other answer returns to More.
	/// </summary>
	IEnumerator Remove_()
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", account.user_Select.boku_Id);
		WWW m_Post = new WWW(is_Blacklist ? _Path.url.server.account.friend_Profile.remove_Blacklist : _Path.url.server.account.friend_Profile.remove, m_Form);
		yield return m_Post;
		string[] lines = account.Reply__Lines(m_Post);
		m_Post.Dispose();

		if (account.Term__Reply(lines, account._reply.success))
		{
			yield return StartCoroutine(account.Friend_List__Download_());
			Destory();
			account.friend_List._Start(account.friend_List._from.back);
		}
		else
		{
			More();
		}
	}
}

/// <summary>
/// The blacklisted users (from friend_list__download); one can be taken off (blacklist__remove).
/// </summary>
public class Network__Account__Blacklist : MyBehaviour
{
	public Manager mag;
	public Network__Account__Manager account;

	public GameObject prefab;
	GameObject obj;
	[NonSerialized] public Network__Account__Blacklist__Prefab cls;

	/// <summary>
	/// Pages of the list and of the user detail; the list page is 1 on entry from the main menu.
	/// </summary>
	int page = 1;
	int detail_Page = 1;

	public _List _list = new _List();
	public class _List
	{
		public _From _from = new _From();
		public class _From
		{
			public int main, back;
		}
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "BLACKLIST";
		public string none = "Nobody is on the blacklist.";
		public string relieve = "TAKE OFF";
		public string relieve__Title = "BLACKLIST";
		public string relieve__Content = "Take [Player_Name] off the blacklist?";
	}

	public void Init()
	{
		int n = -1;
		Order(ref n, ref _list._from.main);
		Order(ref n, ref _list._from.back);
	}

	void Destory()
	{
		account.View__Destory(ref obj);
		cls = null;
	}

	/// <summary>
	/// The cached blacklist is drawn first, then the friend list download refreshes it.
	/// </summary>
	public void List(int From)
	{
		if (From == _list._from.main)
		{
			One(ref page);
		}
		Destory();
		List__Refresh();
		mag.sound.Tap();
		StartCoroutine(Download_());
	}

	void List__Refresh()
	{
		List<Network__Account__Manager.___User> users = account.local.blacklists;
		Set(ref page, account.User_List__Menu(_State.network.account.blacklist.list, _text.title, page, users.Count));
		// Rows show the date and the boku id.
		account.User_List__Rows(page, users, _text.none, (i, u) => account.User_List__Set(i, u, account.DateTime__Text(u.date_Update), u.boku_Id, 0, false));
	}

	IEnumerator Download_()
	{
		yield return StartCoroutine(account.Friend_List__Download_());
		// Redrawn only if the blacklist is still on screen.
		if (mag.main.Term__State(_State.network.account.blacklist.list))
		{
			List__Refresh();
		}
	}

	public void List__Back()
	{
		account.User_List__Back();
	}

	public void List__Input__Page(int Toggle)
	{
		page += Toggle;
		List__Refresh();
		mag.sound.Tap();
	}

	public void List__Input__User(int Slot)
	{
		// The user opens only when account.User_List__Select accepts the slot.
		if (account.User_List__Select(page, Slot, account.local.blacklists))
		{
			Main();
		}
	}

	/// <summary>
	/// Builds the view of the selected user with the take-off button, landing on blacklist.main.
	/// </summary>
	void Main()
	{
		Destory();
		if (account.Term__View__Instantiate(ref obj, prefab, "Blacklist"))
		{
			cls = obj.GetComponent<Network__Account__Blacklist__Prefab>();
			cls.Init();
		}
		mag.ui.message.Disable(_State.network.account.blacklist.main, true);
		account.View__Menu(mag.ui.menu._id.account.blacklist, _text.title);
		account.Board__Set(account.user_Select, ref cls.portrait__Pivot, ref cls.portrait__Obj, ref cls.portrait__Cls, cls.name__Text__Objs, ref cls.name__Text__Labels, ref cls.name__Gender__Sprite, cls.boku_Id__Text__Objs, ref cls.boku_Id__Text__Labels);
		Language_Set(cls.button__Relieve__Text__Objs, ref cls.button__Relieve__Text__Labels, _text.relieve);
		mag.sound.Tap();
	}

	public void Main__Back()
	{
		Destory();
		List(_list._from.back);
	}

	public void Main__Input__Portrait()
	{
		Destory();
		// The detail uses the blacklist title; Detail__Back rebuilds this view.
		account.User_Detail__Start(_State.network.account.blacklist.detail, _text.title, ref detail_Page);
	}

	public void Detail__Input__Page(int Toggle)
	{
		account.User_Detail__Page(ref detail_Page, Toggle);
	}

	public void Detail__Back()
	{
		account.User_Detail__Destory();
		Main();
	}

	public void Main__Input__Blacklist_Relieve()
	{
		string content = _text.relieve__Content;
		// The dialog names the user by user_Name.
		String_Replace(ref content, str_Key_Player_Name, account.user_Select.user_Name);
		mag.ui.message.Confirm(_State.network.account.blacklist.confirm, _text.relieve__Title, content, @dynamic);
		mag.sound.Tap();
	}

	public void Main__Input__Blacklist_Relieve__Confirm__No()
	{
		mag.ui.message.Disable(_State.network.account.blacklist.main, true);
		mag.sound.Tap();
	}

	public void Main__Input__Blacklist_Relieve__Confirm__Yes()
	{
		mag.ui.message.Progress(account._text.connecting, false);
		StartCoroutine(Relieve_());
		mag.sound.Tap();
	}

	/// <summary>
	/// The answer is not read: whatever the server says, the friend list download refreshes the
	/// blacklist and the list is shown again with its page kept.
	/// </summary>
	IEnumerator Relieve_()
	{
		WWWForm m_Form = account.Form__New();
		m_Form.AddField("Post__User_ID", account.user_Select.boku_Id);
		WWW m_Post = new WWW(_Path.url.server.account.blacklist.remove, m_Form);
		yield return m_Post;
		m_Post.Dispose();
		yield return StartCoroutine(account.Friend_List__Download_());
		Destory();
		List(_list._from.back);
	}
}
