/*
 * Shows the profile card for one guest in a multiplayer session and routes to the add-friend,
 * detail, give-candy and kick actions. Init allocates the user record and the dressing array.
 * _Start then creates the prefab, builds the menu frame and calls Setup. Setup copies the selected
 * guest's account into a string array, converts that array into __user.detail, and places the
 * buttons by network type and server mode. Refresh and Image__Update draw and animate the guest's
 * character from dressing_Id. The kick runs through a confirm dialog whose answers arrive at the
 * Yes and No handlers.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class Network__Multiplayer__Guest__Profile : MyBehaviour
{
	public Manager mag;
	public Network__Multiplayer multi;
	public GameObject prefab;
	private GameObject obj;
	/// <summary>
	/// Assigned only when Instantiate creates a new object.
	/// </summary>
	[NonSerialized]public Network__Multiplayer__Guest__Profile__Prefab cls;
	#region Instance
	/// <summary>
	/// Index into mag.guest.guests; each read in these two screens compares it with the list count
	/// first.
	/// </summary>
	[NonSerialized]public int select;
	/// <summary>
	/// One entry per dressing type, sized in Init, and zeroed by Setup when no guest matches
	/// select.
	/// </summary>
	[NonSerialized]public int[] dressing_Id;

	public __User __user = new __User ();
	public class __User
	{
		public bool is_Logined;
		/// <summary>
		/// Strings indexed by local user field ids, in the form User__Set__From_Local reads; kept
		/// so Input__Add_Friend can load them into user_Select.
		/// </summary>
		public string[] Datas;
		public Network__Account__Manager.___User detail = new Network__Account__Manager.___User ();
	}

	public UI_Menu_Dressing._Animation _animation = new UI_Menu_Dressing._Animation ();
	#endregion Instance

	#region Text
	public _Text _text = new _Text ();
	public class _Text
	{
		public string title = "GUEST";

		public string add_Friend = "Add Friend";
		public string detail = "Detail";

		public string kick = "KICK";
		public string give = "GIVE";

		public _Kick _kick = new _Kick ();
		public class _Kick
		{
			public Confirm confirm = new Confirm ();
			public class Confirm
			{
				public string title = "Kick [Player_Name] ?";
				public string content = "Really to kick [Player_Name] ?";
			}
		}
	}
	#endregion Text

	#region Layout
	public _Layout _layout = new _Layout ();
	public class _Layout
	{
		public Button button = new Button ();
		public class Button
		{
			public float position_X_Offset = 27f;
		}
	}
	#endregion Layout

#region Common

	public void Init ()
	{
		mag.account.User__New (ref __user.detail);

		// Image__Refresh indexes this array by the body and handheld dressing types.
		dressing_Id = new int[_Dressing._type.number];
	}

	public void _Start ()
	{
		mag.ui.message.Disable (_State.network.multiplayer.common.menu.guest_Profile, true);

		Instantiate ();

		mag.ui.menu.Enable (mag.ui.menu._id.guest_Profile);
		mag.ui.menu.Button_Close (mag.ui.menu._close.back);
		mag.ui.menu.Title (_text.title);

		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom_Disable ();

		False (mag.ui.menu.item_Page_Root);

		Setup ();

		mag.sound.Tap ();
	}

	void Instantiate ()
	{
		// The component fetch, its Init and the character image build run only when
		// Term__ObjInstantiate returns true.
		if (Term__ObjInstantiate (ref obj, prefab, mag.ui.menu.root, "Guest_Profile")) {
			cls = obj.GetComponent<Network__Multiplayer__Guest__Profile__Prefab> ();
			cls.Init ();

			mag.character.sprite.Image__Instantiate (ref cls.image_Pivot, ref cls.image_Obj, ref cls.image);
			mag.character.sprite.Depth__Menu (ref cls.image);
		}
	}

	public void _Destory ()
	{
		if (obj != null) {
			// The component is destroyed, then its GameObject; when obj is null, nothing was built
			// and both steps are skipped.
			Destroy (cls);
			Destroy (obj);
		}
	}

	public void Back ()
	{
		_Destory ();
		multi.Player_List ();
	}
	public void Close ()
	{
		_Destory ();
		mag.ui.menu.Close ();
	}

#endregion Common

	void Setup ()
	{
		if (mag.guest.guests.Count > select) {
			Active (ref __user.is_Logined, mag.guest.guests[select].account.is_Logined);

			// A fresh array on each Setup, sized by the local user id count; both last-online and
			// update dates take the current system time, and custom_Name repeats the user name.
			__user.Datas = new string[mag.account.local.__user._id.number];
			Set (ref __user.Datas[mag.account.local.__user._id.boku_Id], mag.guest.guests[select].account.boku_Id);
			Set (ref __user.Datas[mag.account.local.__user._id.date_register], mag.account.DateTime__Array_To_MySql (mag.guest.guests[select].account.date_Register));
			Set (ref __user.Datas[mag.account.local.__user._id.date_last_online], mag.account.DateTime__System_To_MySql ());
			Set (ref __user.Datas[mag.account.local.__user._id.portrait], _Portrait.Id_To_String (mag.guest.guests[select].account.portrait));
			Set (ref __user.Datas[mag.account.local.__user._id.user_Name], mag.guest.guests[select].account.user_Name);
			Set (ref __user.Datas[mag.account.local.__user._id.gender], _User.Gender__Id_To_String (mag.guest.guests[select].account.gender));
			Set (ref __user.Datas[mag.account.local.__user._id.birthday.year], mag.guest.guests[select].account.birthday.year.ToString ());
			Set (ref __user.Datas[mag.account.local.__user._id.birthday.month], mag.guest.guests[select].account.birthday.month.ToString ());
			Set (ref __user.Datas[mag.account.local.__user._id.birthday.day], mag.guest.guests[select].account.birthday.day.ToString ());
			Set (ref __user.Datas[mag.account.local.__user._id.introduce], mag.guest.guests[select].account.introduce);
			Set (ref __user.Datas[mag.account.local.__user._id.custom_Name], mag.guest.guests[select].account.user_Name);
			Set (ref __user.Datas[mag.account.local.__user._id.date_Update], mag.account.DateTime__System_To_MySql ());

			mag.account.User__Set__From_Local (ref __user.detail, __user.Datas);

			// Copies the guest's dressing ids into the existing array.
			Sets (ref dressing_Id, mag.guest.guests[select].dressing_Id);
		} else {
			Zeros (ref dressing_Id);
		}

		Language_Set (cls.add_Friend_Text_Objs, ref cls.add_Friend_Text_Labels, _text.add_Friend);
		Language_Set (cls.detail_Text_Objs, ref cls.detail_Text_Labels, _text.detail);

		Setup__User_Name ();

		// The status sprite is green for a logged-in guest and grey otherwise.
		if (__user.is_Logined) {
			Sprite_Color (ref cls.status_Sprite, _Palette._green.a._3);
		} else {
			Sprite_Color (ref cls.status_Sprite, _Palette._grey._50);
		}

		Setup__Add_Friend ();

		Language_Set (cls.button_Kick_Text_Objs, ref cls.button_Kick_Text_Labels, _text.kick);
		Language_Set (cls.button_Give_Candy_Text_Objs, ref cls.button_Give_Candy_Text_Labels, _text.give);

		// Multiplies each button's X offset so that positions mirror with the layout direction;
		// with direction 1 and offset 27, the button sits at X 27.
		int direction = Global.layout.direction;

		// In world mode the give button is hidden and only the server gets Kick at +offset; in
		// other modes Give takes +offset and a server's Kick moves to the opposite side.
		if (multi.__network.type == multi.__network._type.world) {
			Active (multi.guest_Profile.cls.button_Give_Candy_Obj, false);

			if (multi.Term_Server_Mode ()) {
				Active (multi.guest_Profile.cls.button_Kick_Obj, true);
				PosSetX (multi.guest_Profile.cls.button_Kick_Obj, _layout.button.position_X_Offset * direction);
			} else {
				Active (multi.guest_Profile.cls.button_Kick_Obj, false);
			}
		} else {
			if (multi.Term_Server_Mode ()) {
				Active (multi.guest_Profile.cls.button_Kick_Obj, true);
				PosSetX (multi.guest_Profile.cls.button_Kick_Obj, MyExtension.Opposite(_layout.button.position_X_Offset) * direction);
			} else {
				Active (multi.guest_Profile.cls.button_Kick_Obj, false);
			}

			Active (multi.guest_Profile.cls.button_Give_Candy_Obj, true);
			PosSetX (multi.guest_Profile.cls.button_Give_Candy_Obj, _layout.button.position_X_Offset * direction);
		}

		Refresh ();
	}

	public void Setup__User_Name ()
	{
		// The name label is written only in world mode and only when select is in range; otherwise
		// the prefab text is left as it is.
		if (multi.__network.type == multi.__network._type.world) {
			if (mag.guest.guests.Count > select) {
				Language_Set (cls.name_Text_Objs, ref cls.name_Text_Labels, __user.detail.user_Name, @dynamic);
			}
		}
	}

	public void Setup__Add_Friend ()
	{
		if (Term__Add_Friend__Active ()) {
			Active (cls.add_Friend_Root, true);

			if (Term__Add_Friend__On ()) {
				Label_Color_Array (ref cls.add_Friend_Text_Labels, _Palette.white);
				Sprite_Color_Array (ref cls.add_Friend_Bg_Sprites, _Palette._green.a._3);
			} else {
				Label_Color_Array (ref cls.add_Friend_Text_Labels, _Palette._grey._30);
				Sprite_Color_Array (ref cls.add_Friend_Bg_Sprites, _Palette._grey._50);
			}
		} else {
			Active (cls.add_Friend_Root, false);
		}
	}
	bool Term__Add_Friend__Active ()
	{
		// The button is hidden only when adding is possible and the guest is already a friend;
		// otherwise it is shown, green when both sides are logged in and grey when not.
		if (Term__Add_Friend__On () && mag.account.local.Term__User__In__Friend_List (__user.detail.boku_Id)) {
			return false;
		}
		return true;
	}
	bool Term__Add_Friend__On ()
	{
		// Both the local account and the guest must be logged in.
		if (Global.account.is_Logined && __user.is_Logined)
			return true;

		return false;
	}

	void Refresh ()
	{
		// Resets the face direction, face parts and blink to standard so that the portrait
		// restarts from an idle face.
		Set (ref mag.ui.menu.image.face.direction, _Dressing._face.direction.standard);

		Set (ref mag.ui.menu.image.face.sprite_Name.eyes, _Dressing._face.eyes.state.standard);
		Set (ref mag.ui.menu.image.face.sprite_Name.nose, _Dressing._face.nose.standard);
		Set (ref mag.ui.menu.image.face.sprite_Name.beard, _Dressing._face.beard.state.standard);
		Set (ref mag.ui.menu.image.face.sprite_Name.mouth, _Dressing._face.mouth.state.standard);

		One (ref mag.ui.menu.image.blink.step);
		Zero (ref mag.ui.menu.image.blink.timer);

		Image__Refresh ();
		mag.character.sprite.Menu__Head__Refresh (ref cls.image.head, dressing_Id);
	}
	void Image__Refresh ()
	{
		// Picks the idle standard image for the body and handheld dressing, and sets the handheld
		// depth. The idle animation setup writes into the _animation fields that Image__Update
		// later reads.
		mag.character.sprite._Set (ref cls.image, mag.character.image.state.Image (mag.character.state._id.idle.standard, dressing_Id[_Dressing._type.body], dressing_Id[_Dressing._type.handheld]), mag.character.state._id.idle.standard, dressing_Id, true, _Sprite.depth.menu.player_Image.start, true);
		mag.character.sprite.handheld.Depth (ref cls.image, dressing_Id[_Dressing._type.handheld], mag.character.state._id.idle.standard, true, 0);

		mag.character.state.standard.ground.Idle__Standard__Animation__Setup (cls.image, dressing_Id, ref _animation.type, ref _animation.timer, ref _animation.arm.right.root.angle, ref _animation.arm.right.lower.angle, ref _animation.arm.left.root.angle, ref _animation.arm.left.lower.angle);
	}
	/// <summary>
	/// Per-frame step: advances the blink and the idle arm animation, then updates the handheld.
	/// cls must already exist.
	/// </summary>
	public void Image__Update ()
	{
		mag.character.state.common.Blink_Run (ref cls.image.head, ref mag.ui.menu.image.blink.step, ref mag.ui.menu.image.blink.timer, mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.face.direction, dressing_Id);
		mag.character.state.standard.ground.Idle__Standard__Animation__Run (cls.image, _animation.type, ref _animation.timer, _animation.arm.right.root.angle, _animation.arm.right.lower.angle, _animation.arm.left.root.angle, _animation.arm.left.lower.angle);
		mag.character.sprite.handheld.Animation_Update (ref cls.image, dressing_Id);
	}

	public void Input__Add_Friend ()
	{
		if (Term__Input__Add_Friend ()) {
			// Loads the kept Datas into mag.account.user_Select before the card is torn down, so
			// the add-friend submission carries this guest's record.
			mag.account.User__Set__From_Local (ref mag.account.user_Select, __user.Datas);

			_Destory ();
			mag.account.add_Friend.Submit (mag.account.add_Friend._submit._from.guest_Profile);
		}
	}
	bool Term__Input__Add_Friend ()
	{
		// Same conditions as the green button: both sides logged in and the guest not yet a
		// friend; otherwise the input does nothing.
		if (Term__Add_Friend__On () && !mag.account.local.Term__User__In__Friend_List (__user.detail.boku_Id))
			return true;

		return false;
	}
	public void Input__Detail ()
	{
		_Destory ();
		multi.guest_Detail._Start ();
	}

	public void Input__Kick ()
	{
		Kick_Confirm ();
	}
	public void Input__Give_Candy ()
	{
		_Destory ();

		multi.give_Candy.Activate (false);
	}

	void Kick_Confirm ()
	{
		if (multi.Term_Multiplay_World ()) {
			if (mag.guest.guests.Count > multi.guest_Profile.select) {
				// The dialog text uses the account user name, while the Yes handler acts on the
				// guest's name field.
				string name = mag.guest.guests[multi.guest_Profile.select].account.user_Name;

				string title = multi.guest_Profile._text._kick.confirm.title;
				String_Replace (ref title, str_Key_Player_Name, name);

				string content = multi.guest_Profile._text._kick.confirm.content;
				String_Replace (ref content, str_Key_Player_Name, name);

				mag.ui.message.Confirm (_State.network.multiplayer.common.menu.kick_Confirm, title, content, @dynamic);
			}
		}

		// The tap sound plays even when no dialog was opened.
		mag.sound.Tap ();
	}
	public void Kick_Confirm__Input__Yes ()
	{
		if (multi.Term_Multiplay_World ()) {
			if (mag.guest.guests.Count > multi.guest_Profile.select) {
				string name = mag.guest.guests[multi.guest_Profile.select].name;

				int num = 0;
				// Term_Have_Client writes the client's index into num; a list with at most one
				// entry is cleared instead of indexed.
				if (multi.server.Term_Have_Client (ref num, name)) {
					if (multi._name.clients.Count <= 1)
						multi._name.clients.Clear ();
					else
						multi._name.clients.RemoveAt (num);
				}

				// The name is banned and clients are told to kick it; the guest is then removed
				// locally and the removal is sent, in that order.
				multi._name.banneds.Add (name);
				mag.multi.world.transfer.Send (mag.multi.world.method.server.client.connect.kick, name);

				mag.guest.Remove (name);
				mag.multi.world.transfer.Send (mag.multi.world.method.server.client.guest.remove, name);

				Kick_Confirm__End ();
			}
		}

		mag.sound.Tap ();
	}

	void Kick_Confirm__End ()
	{
		_Destory ();

		// After a kick, the player list reopens if any guest remains; otherwise the server menu
		// opens at 1.
		if (mag.guest.Term_Have_Guest ())
			multi.Player_List ();
		else
			multi.server.Menu (1);
	}
	public void Kick_Confirm__Input__No ()
	{
		// Returns the message layer to the guest profile state and leaves the card in place.
		mag.ui.message.Disable (_State.network.multiplayer.common.menu.guest_Profile, true);

		mag.sound.Tap ();
	}
}
