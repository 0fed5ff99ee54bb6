/*
 * Builds and shows the network menu of a player who is on their own, and the multiplayer and world
 * screens reached from it. Init must run before any screen method. It numbers the region ids and
 * each screen's button ids, then builds each screen's button array sized by its number id and
 * fills in the sprite names and texts. Each screen method (Menu, Multiplayer, World.Main_) then
 * switches the message state, sets up the shared mag.ui.menu panel and hands that panel its array.
 * World is a plain nested class and reaches this component back through mag.network.single.
 */
using UnityEngine;

/// <summary>
/// The network menu of a player on their own (not in a room): communication (the account),
/// multiplayer and the world cloud. Multiplayer leads to the world mode's main screen, where a
/// room is created or joined. Init numbers the region ids of _Network.server and starts the
/// screens under it.
/// </summary>
public class Network__Single : MyBehaviour
{
	/// <summary>
	/// Set with the component and never assigned in this code; the screen methods reach the shared
	/// UI, sound and account through it.
	/// </summary>
	public Manager mag;
	public Network__Single__World_Cloud world_Cloud;

	public _Menu _menu = new _Menu();
	public _Multiplayer _multiplayer = new _Multiplayer();
	/// <summary>
	/// Serializable, so Unity stores its fields with this component; the world and join parts here
	/// are separate from _multiplayer, which holds only the multiplayer screen's own button.
	/// </summary>
	public Multiplayer_ multiplayer = new Multiplayer_();

	public void Init()
	{
		Server__Id__Init();
		Menu__Init();
		Multiplayer__Init();
		// World.Init builds the world main screen's buttons through World's own mag field, which
		// this code never assigns, so that reference must be set with the component.
		multiplayer.world.Init();

		multiplayer.world.create.Init();
		multiplayer.world.join.Init();
		multiplayer.world.region.Init();
		world_Cloud.Init();
	}

	/// <summary>
	/// The regions in the order of _Network.servers; number counts them and must stay last.
	/// </summary>
	void Server__Id__Init()
	{
		// Seeded at -1 and numbered in call order, so us_East gets 0 and number ends at 14, the
		// count of regions listed before it.
		int id = -1;
		Order(ref id, ref _Network.server.id.us_East);
		Order(ref id, ref _Network.server.id.us_West);
		Order(ref id, ref _Network.server.id.canada);
		Order(ref id, ref _Network.server.id.europe);
		Order(ref id, ref _Network.server.id.australia);
		Order(ref id, ref _Network.server.id.brazil);
		Order(ref id, ref _Network.server.id.russia);
		Order(ref id, ref _Network.server.id.china);
		Order(ref id, ref _Network.server.id.taiwan);
		Order(ref id, ref _Network.server.id.japan);
		Order(ref id, ref _Network.server.id.korea);
		Order(ref id, ref _Network.server.id.singapore);
		Order(ref id, ref _Network.server.id.india);
		Order(ref id, ref _Network.server.id.saudi_Arabia);
		Order(ref id, ref _Network.server.id.number);
	}

	#region Menu
	void Menu__Init()
	{
		// Communication gets 0, multiplayer_Mode 1, world_Cloud 2 and number 3. Number sizes the
		// array and bounds the loop in Menu, so a new button needs its Order call placed before
		// number.
		int id = -1;
		Order(ref id, ref _menu.button._id.communication);
		Order(ref id, ref _menu.button._id.multiplayer_Mode);
		Order(ref id, ref _menu.button._id.world_Cloud);
		Order(ref id, ref _menu.button._id.number);

		// Allocates the array with number slots; the Set calls below index it by id, so the ids
		// must already be numbered.
		mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);
		Set(ref _menu.buttons[_menu.button._id.communication].sprite_Name, _menu.button._sprite_Name.communication);
		Set(ref _menu.buttons[_menu.button._id.multiplayer_Mode].sprite_Name, _menu.button._sprite_Name.multiplayer_Mode);
		Set(ref _menu.buttons[_menu.button._id.world_Cloud].sprite_Name, _menu.button._sprite_Name.world_Cloud);
		// The texts are set in their own public method, so they can be applied again without
		// rebuilding the array; the _Text fields are plain fields, unlike the readonly sprite
		// names.
		Menu__Init__Text();
	}

	public void Menu__Init__Text()
	{
		Set(ref _menu.buttons[_menu.button._id.communication].text, _menu.button._text.communication);
		Set(ref _menu.buttons[_menu.button._id.multiplayer_Mode].text, _menu.button._text.multiplayer_Mode);
		Set(ref _menu.buttons[_menu.button._id.world_Cloud].text, _menu.button._text.world_Cloud);
	}

	public void Menu()
	{
		// Switches the message state to this menu before the panel is set up; the other screens
		// here repeat this sequence with their own state, layout and title.
		mag.ui.message.Disable(_State.network.single.menu, true);
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.button_3);
		mag.ui.menu.Button_Close(mag.ui.menu._close.close);
		mag.ui.menu.Title(_menu._text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);

		mag.ui.menu.Button_3_Layout_Button_3();
		mag.ui.menu.Button_3_Set_Array(_menu.buttons, _menu.button._id.number);
		// Switches on each of the three buttons, indices 0 to number - 1.
		for (int i = 0; i < _menu.button._id.number; i++)
		{
			mag.ui.menu.Button_3__On(i);
		}
		// All prompts are cleared first, so a count shown on an earlier visit does not remain when
		// the account is not logged in.
		mag.ui.menu.Button_3__Prompt__Disable();
		// The account's unread count shows on communication once logged in.
		if (Global.account.is_Logined)
		{
			mag.ui.menu.Button_3__Prompt(_menu.button._id.communication, mag.account.Communication__Prompt());
		}

		mag.sound.Tap();
	}

	public void Menu__Close()
	{
		// Closes the whole panel instead of going back, matching the close button that Menu sets.
		mag.ui.menu.Close();
		mag.sound.Tap();
	}
	#endregion

	#region Multiplayer
	void Multiplayer__Init()
	{
		int id = -1;
		// World gets 0 and number 1, so this screen has a single button.
		Order(ref id, ref _multiplayer.button._id.world);
		Order(ref id, ref _multiplayer.button._id.number);

		mag.ui.menu.Button__New(ref _multiplayer.buttons, _multiplayer.button._id.number);
		Set(ref _multiplayer.buttons[_multiplayer.button._id.world].sprite_Name, _multiplayer.button._sprite_Name.world);
		Set(ref _multiplayer.buttons[_multiplayer.button._id.world].text, _multiplayer.button._text.world);
	}

	/// <summary>
	/// The multiplayer modes. Also reached from the world, by looking up at a multiplayer tile.
	/// </summary>
	public void Multiplayer()
	{
		// Runs before the screen is shown, so a Photon player name exists before any room is
		// created or joined from the screens below.
		Player_Name__Set();

		mag.ui.message.Disable(_State.network.single.multiplayer, true);
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.button_2);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_multiplayer._text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);

		Button_2__Set(_multiplayer.buttons, _multiplayer.button._id.number);

		mag.sound.Tap();
	}

	/// <summary>
	/// The player's name in Photon is the id that every message names its sender by, so it is
	/// made once and unique to this player; the name shown to others travels in the account data.
	/// </summary>
	void Player_Name__Set()
	{
		// Only an empty name is replaced, so later calls keep the id that was already made.
		if (string.IsNullOrEmpty(PhotonNetwork.playerName))
		{
			// The "N" format gives 32 hex digits with no hyphens.
			PhotonNetwork.playerName = System.Guid.NewGuid().ToString("N");
		}
	}

	/// <summary>
	/// The two-button layout with the buttons given; the slots past them are hidden.
	/// </summary>
	public void Button_2__Set(UI_Menu.Button[] Buttons, int Number)
	{
		mag.ui.menu.Button_2_Layout_Button_2();
		mag.ui.menu.Button_2_Set_Array(Buttons, Number);
		// Hides the slots from Number up. Multiplayer passes 1 and hides every slot from 1 on,
		// while World.Main_ passes 2. If Number is not below the slot count, nothing is hidden.
		for (int i = Number; i < mag.ui.menu.button_2_Button_Objs.Length; i++)
		{
			Active(mag.ui.menu.button_2_Button_Objs[i], false);
		}
	}
	#endregion

	#region _
	public class _Menu
	{
		public UI_Menu.Button[] buttons;
		public Button button = new Button();
		public class Button
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int communication;
				public int multiplayer_Mode;
				public int world_Cloud;
				public int number;
			}
			public _Sprite_Name _sprite_Name = new _Sprite_Name();
			public class _Sprite_Name
			{
				public readonly string communication = "UI_Menu_Network_Message";
				public readonly string multiplayer_Mode = "UI_Menu_Multiplay_Player";
				public readonly string world_Cloud = "UI_Menu_Network_Cloud";
			}
			public _Text _text = new _Text();
			public class _Text
			{
				public string communication = "Communication";
				public string multiplayer_Mode = "MULTIPLAYER";
				public string world_Cloud = "WORLD CLOUD";
			}
		}
		public _Text _text = new _Text();
		public class _Text
		{
			public string title = "NETWORK";
		}
	}

	public class _Multiplayer
	{
		public UI_Menu.Button[] buttons;
		public Button button = new Button();
		public class Button
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int world;
				public int number;
			}
			public _Sprite_Name _sprite_Name = new _Sprite_Name();
			public class _Sprite_Name
			{
				public readonly string world = "UI_Menu_Main_World";
			}
			public _Text _text = new _Text();
			public class _Text
			{
				public string world = "WORLD";
			}
		}
		public _Text _text = new _Text();
		public class _Text
		{
			public string title = "MULTIPLAYER";
			public Create_Process create_Process = new Create_Process();
			public class Create_Process
			{
				public string title = "CREATE ROOM";
			}
		}
	}

	[System.Serializable]
	public class Multiplayer_
	{
		public World world = new World();
		public Join join = new Join();
	}

	/// <summary>
	/// The world mode's main screen (create or join a room) and the screens under it.
	/// </summary>
	[System.Serializable]
	public class World
	{
		/// <summary>
		/// Not assigned in this code. World does not derive from MyBehaviour, so it calls Order,
		/// Set and Active as static members of MyBehaviour.
		/// </summary>
		public Manager mag;
		public Network__Single__Multiplayer__World__Create create;
		public Network__Single__Multiplayer__World__Join join;
		public Network__Single__Multiplayer__World__Region region;

		public _Main _main = new _Main();
		public class _Main
		{
			public UI_Menu.Button[] buttons;
			public Button button = new Button();
			public class Button
			{
				public _Id _id = new _Id();
				public class _Id
				{
					public int create;
					public int join;
					public int number;
				}
				public _Sprite_Name _sprite_Name = new _Sprite_Name();
				public class _Sprite_Name
				{
					public readonly string create = "UI_Menu_Main_World_New";
					public readonly string join = "UI_Menu_Network_Quick";
				}
				public _Text _text = new _Text();
				public class _Text
				{
					public string create = "CREATE";
					public string join = "JOIN";
				}
			}
			public _Text _text = new _Text();
			public class _Text
			{
				public string title = "WORLD";
			}
		}

		public void Init()
		{
			// Create gets 0, join 1 and number 2, which sizes the two-button array that Main_
			// passes to Button_2__Set.
			int id = -1;
			MyBehaviour.Order(ref id, ref _main.button._id.create);
			MyBehaviour.Order(ref id, ref _main.button._id.join);
			MyBehaviour.Order(ref id, ref _main.button._id.number);

			mag.ui.menu.Button__New(ref _main.buttons, _main.button._id.number);
			MyBehaviour.Set(ref _main.buttons[_main.button._id.create].sprite_Name, _main.button._sprite_Name.create);
			MyBehaviour.Set(ref _main.buttons[_main.button._id.join].sprite_Name, _main.button._sprite_Name.join);
			MyBehaviour.Set(ref _main.buttons[_main.button._id.create].text, _main.button._text.create);
			MyBehaviour.Set(ref _main.buttons[_main.button._id.join].text, _main.button._text.join);
		}

		public void Main_()
		{
			mag.ui.message.Disable(_State.network.single._multiplayer.world.main, true);
			mag.ui.menu.Enable(mag.ui.menu._id.button_2);
			mag.ui.menu.Button_Close(mag.ui.menu._close.back);
			mag.ui.menu.Title(_main._text.title);
			mag.ui.menu.Page_Disable();
			mag.ui.menu.Bottom_Disable();
			MyBehaviour.Active(mag.ui.menu.item_Page_Root, false);

			// The two-button helper is on the outer Network__Single, reached through
			// mag.network.single.
			mag.network.single.Button_2__Set(_main.buttons, _main.button._id.number);

			mag.sound.Tap();
		}

		public void Main__Back()
		{
			// Going back shows the multiplayer screen again, which also repeats the player name
			// check and plays the tap sound.
			mag.network.single.Multiplayer();
		}
	}

	/// <summary>
	/// The world data that a joining player receives from the host (Join__Select_Room).
	/// </summary>
	[System.Serializable]
	public class Join
	{
		public _Data_Transfer _data_Transfer = new _Data_Transfer();
		public class _Data_Transfer
		{
			public string data;
			public int progress;
		}
		public _Message _message = new _Message();
		public class _Message
		{
			public string data_Transfer = "RECEIVING DATA";
		}
	}
	#endregion
}
