/// <summary>
/// Shows a read-only, paged account detail panel for the guest chosen on the guest profile screen.
/// _Start builds the menu frame and the shared user-detail prefab through the account manager.
/// Setup then resets to page one, picks the page limit from the guest's login state and fills the
/// portrait. Refresh fills the lines for the current page, and Input__Page moves the page and calls
/// Refresh again. Back and Close both tear the prefab down before either reopening the guest
/// profile or closing the menu. The guest index is not stored here: each method reads it from the
/// profile screen's select field.
/// </summary>
public class Network__Multiplayer__Guest__Detail : MyBehaviour
{
	public Manager mag;
	public Network__Multiplayer multi;
	/// <summary>
	/// Set in Setup to the account detail page count for a logged-in guest, or to page_Max__Offline
	/// otherwise.
	/// </summary>
	private int page_Max;
	private int page = 1;
	private readonly int page_Max__Offline = 2;
	#region Text
	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "GUEST";

		public string status = "Status|:";
		public string offline = "Have not logged in.";
	}
	#endregion Text

#region Common

	public void _Start ()
	{
		// Puts the message layer into the guest-detail state before the panel is built.
		mag.ui.message.Disable (_State.network.multiplayer.common.menu.guest_Detail, true);

		// Must run before Setup and Refresh, which read mag.account._user_Detail.cls and fill
		// nothing while it is null.
		Instantiate ();

		mag.ui.menu.Enable (mag.ui.menu._id.account.user_Detail);
		mag.ui.menu.Button_Close (mag.ui.menu._close.back);
		mag.ui.menu.Title (_text.title);

		mag.ui.menu.Bottom_Disable ();

		// Hides the shared menu page row; paging here uses the prefab's own page buttons, which
		// Refresh checks.
		Active (mag.ui.menu.item_Page_Root, false);

		Setup ();

		mag.sound.Tap ();
	}

	void Instantiate ()
	{
		mag.account.User_Detail__Instantiate ();
	}

	void _Destory ()
	{
		mag.account.User_Detail__Destory ();
	}

	public void Back ()
	{
		// The detail prefab is destroyed before the profile screen builds its own card.
		_Destory ();
		mag.multi.guest_Profile._Start ();
	}
	public void Close ()
	{
		_Destory ();
		mag.ui.menu.Close ();
	}

#endregion Common

	void Setup ()
	{
		// Each entry through _Start begins on page one.
		One (ref page);

		int i = mag.multi.guest_Profile.select;

		// The count check guards the index; if select is past the end of the list, the guest is
		// treated as offline and gets the two-page limit.
		if (mag.guest.guests.Count > i && mag.guest.guests[i].account.is_Logined) {
			Set (ref page_Max, mag.account._user_Detail.page_Max);
		} else {
			Set (ref page_Max, page_Max__Offline);
		}

		if (mag.account._user_Detail.cls != null) {
			Network__Account__User_Detail__Prefab prefab = mag.account._user_Detail.cls;
	
			if (mag.guest.guests.Count > mag.multi.guest_Profile.select) {
				if (mag.guest.guests[i].account.is_Logined) {
					mag.account.Portrait__Refresh (ref prefab.portrait__Cls, mag.guest.guests[i].account.portrait);
				} else {
					Active (prefab.portrait__Cls.head__Root, false);
					Active (prefab.portrait__Unknown__Obj, true);
				}
			}

			// The edit-portrait button is hidden whatever the guest's state.
			Active (prefab.button__Portrait__Edit__Root, false);
		}

		Refresh ();
	}

	void Refresh ()
	{
		if (mag.account._user_Detail.cls != null) {
			Network__Account__User_Detail__Prefab prefab = mag.account._user_Detail.cls;
			mag.ui.menu.Page_Set (page);
			// page and page_Max decide which of the prefab's page buttons are usable.
			mag.ui.menu.Page_Button_Check (page, page_Max, prefab.button__Page__Roots);

			int select = mag.multi.guest_Profile.select;

			if (mag.guest.guests.Count > mag.multi.guest_Profile.select) {
				if (page == 1) {
					// Slot ids index the prefab's parallel arrays (line roots, edit buttons, title
					// and content labels); i is reassigned for each slot on the page.
					int i = mag.account._user_Detail.line._id.other.boku_Id;
					Active (prefab.line__Roots[i], true);
					Active (prefab.button__Edit__Roots[i], false);

					// An offline guest's ID slot shows the status title and the not-logged-in text
					// instead of an ID.
					if (mag.guest.guests[select].account.is_Logined) {
						Language_Set (prefab.title__Text__Objs[i], ref prefab.title__Text__Labels[i], mag.account._user_Detail._text.boku_Id);
						Language_Set (prefab.content__Text__Objs[i], ref prefab.content__Text__Labels[i], mag.guest.guests[select].account.boku_Id, @dynamic);
					} else {
						Language_Set (prefab.title__Text__Objs[i], ref prefab.title__Text__Labels[i], _text.status);
						Language_Set (prefab.content__Text__Objs[i], ref prefab.content__Text__Labels[i], _text.offline);
					}

					Set (ref i, mag.account._user_Detail.line._id.other.user_Name);
					Active (prefab.line__Roots[i], true);
					Active (prefab.button__Edit__Roots[i], false);
					Language_Set (prefab.title__Text__Objs[i], ref prefab.title__Text__Labels[i], mag.account._user_Detail._text.user_Name);
					Language_Set (prefab.content__Text__Objs[i], ref prefab.content__Text__Labels[i], mag.guest.guests[select].account.user_Name, @dynamic);

					Set (ref i, mag.account._user_Detail.line._id.other.gender);
					Active (prefab.line__Roots[i], true);
					Active (prefab.button__Edit__Roots[i], false);
					Language_Set (prefab.title__Text__Objs[i], ref prefab.title__Text__Labels[i], mag.account._user_Detail._text.gender);
					mag.account.User_Detail__Gender (i, mag.guest.guests[select].account.gender);
				} else if (page == 2) {
					int i = mag.account._user_Detail.line._id.other.birthday;
					Active (prefab.line__Roots[i], true);
					Active (prefab.button__Edit__Roots[i], false);
					Language_Set (prefab.title__Text__Objs[i], ref prefab.title__Text__Labels[i], mag.account._user_Detail._text.birthday);
					mag.account.User_Detail__Content__Date (i, mag.guest.guests[select].account.birthday.year, mag.guest.guests[select].account.birthday.month, mag.guest.guests[select].account.birthday.day);

					Set (ref i, mag.account._user_Detail.line._id.other.last_Online);
					if (mag.guest.guests[select].account.is_Logined) {
						Active (prefab.line__Roots[i], true);
						Active (prefab.button__Edit__Roots[i], false);
						Language_Set (prefab.title__Text__Objs[i], ref prefab.title__Text__Labels[i], mag.account._user_Detail._text.last_Online);
						// The last-online value comes from the current system time through the
						// account manager, not from the guest record.
						mag.account.User_Detail__Content__DateTime (i, mag.account.DateTime__System_To_Array ());
					} else {
						Active (prefab.line__Roots[i], false);
					}

					Set (ref i, mag.account._user_Detail.line._id.other.register_date);
					if (mag.guest.guests[select].account.is_Logined) {
						Active (prefab.line__Roots[i], true);
						Active (prefab.button__Edit__Roots[i], false);
						Language_Set (prefab.title__Text__Objs[i], ref prefab.title__Text__Labels[i], mag.account._user_Detail._text.register_Date);
						mag.account.User_Detail__Content__Date (i, mag.guest.guests[select].account.date_Register[mag.account._dateTime._id.year], mag.guest.guests[select].account.date_Register[mag.account._dateTime._id.month], mag.guest.guests[select].account.date_Register[mag.account._dateTime._id.day]);
					} else {
						Active (prefab.line__Roots[i], false);
					}

					// The gender widget is hidden off page one; on page one User_Detail__Gender
					// fills it.
					Active (prefab.gender__Root, false);
				} else if (page == 3) {
					int i = mag.account._user_Detail.line._id.other.introduce;
					Active (prefab.line__Roots[i], true);
					Active (prefab.button__Edit__Roots[i], false);
					Language_Set (prefab.title__Text__Objs[i], ref prefab.title__Text__Labels[i], mag.account._user_Detail._text._introduce.title);
					mag.account.User_Detail__Content (i, mag.guest.guests[select].account.introduce, mag.account._user_Detail._layout.overflow.clamp_Content, @dynamic);
					// The two slots after the introduce slot in the arrays are hidden, so only the
					// introduce line shows on page three.
					i++;
					Active (prefab.line__Roots[i], false);
					i++;
					Active (prefab.line__Roots[i], false);

					Active (prefab.gender__Root, false);
				}
			}
		}
	}
	public void Input__Page (int Toggle)
	{
		// Toggle is added as given, for example +1 forward or -1 back; Refresh then draws the new
		// page, and a page other than 1, 2 or 3 fills no lines.
		page += Toggle;
		Refresh ();
		mag.sound.Tap ();
	}
}
