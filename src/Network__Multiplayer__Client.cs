/*
 * Runs the client side of a multiplayer session: it builds a paged menu of four buttons, keeps
 * their enabled state and prompts current, and reacts to server messages. Most events have two
 * entry points. World receivers compare the local Photon player name with the data, while Beside
 * receivers accept a message only when multi.Term_Name_Server approves its sender. Both routes end
 * in one private handler that sets manager state, such as the init step, the disconnect flags, the
 * guest list or the joining banner. Init must run before Menu, because every refresh indexes the
 * buttons array that Init_Menu_Button allocates.
 */
using System.Collections.Generic;



using UnityEngine;




public class Network__Multiplayer__Client : MyBehaviour
{
	[Header("\n[보조 스크립트[자식 포함]]")]

	public Manager mag = null;



	public Network__Multiplayer multi = null;

	public Network__Single single = null;

	public Network__Multiplayer__Server server = null;

	public Network__Multiplayer__World world = null;

	public Network__Multiplayer__Beside beside = null;





	/// <summary>
	/// Menu state for the client: button ids, sprite names, labels, the current page and the page
	/// count.
	/// </summary>
	public class _Menu
	{
		public class Button
		{
			/// <summary>
			/// Every id is 0 until Init_Menu_Button assigns it through Order; the four button ids
			/// then index the buttons array.
			/// </summary>
			public class _Id
			{
				public int communication = 0;

				public int player_List = 0;

				public int room = 0;

				public int disconnect = 0;



				/// <summary>
				/// Passed to Button__New as the size of the buttons array, so it must end up larger
				/// than every other id.
				/// </summary>
				public int number = 0;
			}



			public _Id _id = new _Id();
		}



		public class Sprite_Names
		{
			public string communication = "UI_Menu_Network_Message";

			public string player_List = "UI_Menu_Main_Profile";

			public string room = "UI_Menu_Room";

			public string disconnect = "UI_Menu_Main_Quit";
		}



		public class Texts
		{
			public string title = "MULTIPLAY";

			public string communication = "Communication";

			public string player_List = "PLAYER LIST";

			public string room = "ROOM";

			public string disconnect = "DISCONNECT";
		}



		/// <summary>
		/// Menu_Setup resets this to the start and Input_Menu_Page shifts it; Page_Check receives
		/// it together with page_Max on each refresh.
		/// </summary>
		public int page = 1;

		public int page_Max;





		/// <summary>
		/// Allocated by Button__New with button._id.number entries; slots are read by id, not by
		/// position on screen.
		/// </summary>
		public UI_Menu.Button[] buttons;





		public Button button = new Button();

		public Sprite_Names sprite_Names = new Sprite_Names();

		public Texts texts = new Texts();
	}



	public _Menu _menu = new _Menu();





	#region [함수]

	public void Init()
	{
		Init_Menu();
	}



	private void Init_Menu()
	{
		Init_Menu_Button();
	}

	private void Init_Menu_Button()
	{
		// Starts at -1 and is passed by reference through every Order call; its final value feeds
		// Page_Max_Set below.
		int length = -1;



		Order(ref length, ref _menu.button._id.communication);

		Order(ref length, ref _menu.button._id.player_List);

		Order(ref length, ref _menu.button._id.room);

		Order(ref length, ref _menu.button._id.disconnect);



		// Kept after the four button ids, because its value becomes the array size and each
		// earlier id must index inside that array.
		Order(ref length, ref _menu.button._id.number);



		mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);



		// The page count comes from the ordered length and the number of slot objects in the
		// three-button layout.
		Set(ref _menu.page_Max, mag.ui.menu.Page_Max_Set(length, mag.ui.menu.button_3_Button_Objs));



		// Sprites can only be assigned after Button__New has filled the array; any id left outside
		// its range would throw here.
		Set(ref _menu.buttons[_menu.button._id.communication].sprite_Name, _menu.sprite_Names.communication);

		Set(ref _menu.buttons[_menu.button._id.player_List].sprite_Name, _menu.sprite_Names.player_List);

		Set(ref _menu.buttons[_menu.button._id.room].sprite_Name, _menu.sprite_Names.room);

		Set(ref _menu.buttons[_menu.button._id.disconnect].sprite_Name, _menu.sprite_Names.disconnect);



		// Labels are applied in their own public method, so the texts can be set again without
		// rebuilding the buttons.
		Init_Menu_Text();
	}

	public void Init_Menu_Text()
	{
		Set(ref _menu.buttons[_menu.button._id.communication].text, _menu.texts.communication);

		Set(ref _menu.buttons[_menu.button._id.player_List].text, _menu.texts.player_List);

		Set(ref _menu.buttons[_menu.button._id.room].text, _menu.texts.room);

		Set(ref _menu.buttons[_menu.button._id.disconnect].text, _menu.texts.disconnect);
	}





	/// <summary>
	/// Opens the client menu: it hides the client menu message and the gameplay UI, shows the
	/// three-button layout with a close button and the title, hides the bottom bar and the item
	/// page root, then starts on the first page.
	/// </summary>
	public void Menu()
	{
		mag.ui.message.Disable(_State.network.multiplayer.client.menu, true);

		mag.ui.gameplay.Enable(false);



		mag.ui.menu.Enable(mag.ui.menu._id.button_3);

		mag.ui.menu.Button_Close(mag.ui.menu._close.close);

		mag.ui.menu.Title(_menu.texts.title, -1);

		mag.ui.menu.Bottom_Disable();



		Active(mag.ui.menu.item_Page_Root, false);



		Menu_Setup();



		mag.sound.Tap();
	}



	private void Menu_Setup()
	{
		One(ref _menu.page);



		Menu_Refresh();
	}

	private void Menu_Refresh()
	{
		mag.ui.menu.Page_Check(_menu.page, _menu.page_Max, mag.ui.menu.button_3__Button__Page__Roots);



		// Each on-screen slot is mapped to a button id for the current page; on a last page with
		// fewer buttons, the ids past the array hide their slots.
		for (int a = 0; a < mag.ui.menu.button_3_Button_Objs.Length; a++)
		{
			int id = mag.ui.menu.Slot_To_Id(_menu.page, mag.ui.menu.button_3_Button_Objs, a);

			if (id < _menu.buttons.Length)
			{
				mag.ui.menu.Button_3__Set(a, _menu.buttons, id);



				// Communication and player list are enabled only when their condition holds; every
				// other button is switched on with its prompt hidden.
				if (id == _menu.button._id.communication)
				{
					Menu__Refresh__Communication(a);
				}

				else if (id == _menu.button._id.player_List)
				{
					Menu__Refresh__Player_List(a);
				}

				else
				{
					mag.ui.menu.Button_3__On(a);

					Active(mag.ui.menu.button_3_Prompt_Objs[a], false);
				}
			}

			else
			{
				Active(mag.ui.menu.button_3_Button_Objs[a], false);
			}
		}
	}

	/// <summary>
	/// Enabled only for a logged-in account, and only then does it show the prompt from
	/// mag.account.Communication__Prompt.
	/// </summary>
	private void Menu__Refresh__Communication(int Id)
	{
		mag.ui.menu.Button_3__Refresh(Id, Global.account.is_Logined);



		if (Global.account.is_Logined)
		{
			mag.ui.menu.Button_3__Prompt(Id, mag.account.Communication__Prompt());
		}

		else
		{
			Active(mag.ui.menu.button_3_Prompt_Objs[Id], false);
		}
	}

	private void Menu__Refresh__Player_List(int Id)
	{
		// Enabled only while mag.guest reports at least one guest; this button never shows a
		// prompt.
		mag.ui.menu.Button_3__Refresh(Id, mag.guest.Term_Have_Guest());



		Active(mag.ui.menu.button_3_Prompt_Objs[Id], false);
	}



	/// <summary>
	/// Toggle is added to the page as given, so -1 steps back one page and +1 steps forward, and
	/// the slots are then redrawn for the new page.
	/// </summary>
	public void Input_Menu_Page(int Toggle)
	{
		_menu.page += Toggle;



		Menu_Refresh();



		mag.sound.Tap();
	}

	public void Menu__Input__Communication()
	{
		// Repeats the login check, so input is ignored whenever the button was shown disabled.
		if (Global.account.is_Logined)
		{
			mag.account.main.Menu(true);
		}
	}



	public void Input_Disconnect_Confirm_Yes()
	{
		// Hands the disconnect to the multiplayer controller, marked as started by the client.
		multi.Disconnect_Initiative(multi._disconnect.states.client);



		mag.sound.Tap();
	}

	public void Input_Disconnect_Confirm_No()
	{
		// Dismisses the confirmation by disabling the same message that Menu disables when it
		// opens.
		mag.ui.message.Disable(_State.network.multiplayer.client.menu, true);



		mag.sound.Tap();
	}

	/// <summary>
	/// Closes the menu and hides the chat once the session ends.
	/// </summary>
	public void Disconnect()
	{
		mag.ui.menu.Close();

		Active(mag.ui.gameplay.chat_Root, false);
	}





	public void World__Start_Game__Receive(string Data)
	{
		// World broadcast: Data holds the target player's name, so only the client whose Photon
		// name matches it starts the game.
		if (PhotonNetwork.playerName == Data)
		{
			Start_Game();
		}
	}

	public void Beside__Start_Game__Receive(string Sender)
	{
		// Direct route: the sender must pass the server-name check.
		if (multi.Term_Name_Server(Sender))
		{
			Start_Game();
		}
	}

	private void Start_Game()
	{
		// 게임 시작;



		Set(ref mag.init.step, mag.init._step.end);



		mag.player.Init_Client_Start();
	}





	public void World__Server_Disconnect__Receive()
	{
		Server_Disconnect();
	}

	public void Server_Disconnect()
	{
		// 서버와 연결이 끊겼어요.;

		True(ref mag.ui._disconnect.is_True);

		True(ref mag.ui._disconnect.server_Disconnected);
	}





	public void World__Kick__Receive(string User)
	{
		// Only the client whose Photon name equals User treats the broadcast as its own kick.
		if (PhotonNetwork.playerName == User)
		{
			Server_Kick_Set();
		}
	}

	public void Beside__Kick__Receive(string Sender)
	{
		if (multi.Term_Name_Server(Sender))
		{
			Server_Kick_Set();
		}
	}

	private void Server_Kick_Set()
	{
		// 서버가 강퇴했어요.;

		True(ref mag.ui._disconnect.is_True);

		True(ref mag.ui._disconnect.kick);
	}





	public void Beside__Client_Disconnect__Receive(string Sender, string Client)
	{
		if (multi.Term_Name_Server(Sender))
		{
			// 서버가 연결이 끊긴 클라이언트를 연결 리스트에서 제거;
			{
				int index = 0;



				if (mag.multi.server.Term_Have_Client(ref index, Client))
				{
					multi.Client_Remove(index);
				}
			}



			// The guest avatar is removed even when the client was missing from the connection
			// list.
			Client_Disconnect(Client);
		}
	}

	private void Client_Disconnect(string Client)
	{
		mag.guest.Remove(Client);
	}





	public void World__Client_Joining_Start__Receive(string Data)
	{
		// Data has the layout "server¦client"; for "A¦B", every player except A shows the joining
		// banner for B.
		string[] separate = String_Resolve(Data, '¦');



		string server = separate[0];

		string client = separate[1];



		if (PhotonNetwork.playerName != server)
		{
			Client_Joining_Start(client);
		}
	}

	public void Beside__Client_Joining_Start__Receive(string Sender, string User_Name)
	{
		if (multi.Term_Name_Server(Sender))
		{
			Client_Joining_Start(User_Name);
		}
	}

	private void Client_Joining_Start(string User_Name)
	{
		mag.ui.gameplay.Network__Joining__Enable(User_Name);
	}





	public void World__Client_Joining_End__Receive(string Data)
	{
		// Same layout as the start message; the server itself skips the banner update.
		string[] separate = String_Resolve(Data, '¦');



		string server = separate[0];

		string client = separate[1];



		if (PhotonNetwork.playerName != server)
		{
			Client_Joining_End(client);
		}
	}

	public void Beside__Client_Joining_End__Receive(string Sender, string User_Name)
	{
		if (multi.Term_Name_Server(Sender))
		{
			Client_Joining_End(User_Name);
		}
	}

	private void Client_Joining_End(string User_Name)
	{
		// Hides the joining banner, then announces the arrival of that user in the gameplay
		// messages.
		mag.ui.gameplay.Network__Joining__Disable();



		mag.ui.gameplay.message.Is_Arrive(User_Name);
	}
	#endregion
}
