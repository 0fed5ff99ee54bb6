/*
 * Holds the shared multiplayer state and routes between single, server and client play. Init
 * assigns the state, type and disconnect codes and then initializes each subsystem in a fixed
 * order; every mode check afterwards compares __network.state and __network.type against those
 * codes. Update_State, Disconnect_Update and Idle_Update advance timers through Term_Timer, which
 * in turn drive a forced state resend, a delayed disconnect, or an idle drop to single play. A
 * disconnect runs as Disconnect_Initiative, then Disconnect_Update until the timer fires, then
 * Disconnect_End. Disconnect_End tears the network down before starting the action recorded in
 * _disconnect.state.
 */
using System.Collections.Generic;
using UnityEngine;

// Network
public class Network__Multiplayer : MyBehaviour
{
	// Variable
		// Manager
		public Manager mag;

		// System
		public Network__Multiplayer__Passage passage;
		public Network__Single single;
		public Network__Multiplayer__Server server;
		public Network__Multiplayer__Client client;
		public Network__Multiplayer__World world;
		public Network__Multiplayer__Beside beside;
		public Network__Multiplayer__Photon photon;
		public Network__Multiplayer__Chat chat;
		public Network__Multiplayer__Guest__Profile guest_Profile;
		public Network__Multiplayer__Guest__Detail guest_Detail;
		public Network__Multiplayer__Give_Candy give_Candy;
		public Network__Multiplayer__Give_Candy__Confirm give_Candy_Confirm;
		public Network__Multiplayer__Room room;

		public GameObject setting_Prefab;
		/// <summary>
		/// Instance of setting_Prefab made by Setting_Instantiate; while it is non-null, no second
		/// copy is made.
		/// </summary>
		private GameObject setting_Obj;

		/// <summary>
		/// Taken from setting_Obj; Setting_Layout and Setting_Refresh read its fields, so
		/// Setting_Instantiate has to run before them.
		/// </summary>
		[System.NonSerialized] public Network__Multiplayer__Setting__Prefab setting_Cls;

		public __Network __network = new __Network();
			public class __Network
			{
				/// <summary>
				/// Current mode code, compared only with the values in _state; Init_Network and
				/// Network_To_Single both set it to single.
				/// </summary>
				public int state;
				/// <summary>
				/// Holds the world or beside code from _type; Client_Remove, Term_Player_List,
				/// Disconnect_Set and the Term_Multiplay_ checks branch on it.
				/// </summary>
				public int type;
				public _State _state = new _State();
					public class _State
					{
						public int single;
						public int server;
						public int client;
					}
				public _Type _type = new _Type();
					public class _Type
					{
						public int world;
						public int beside;
					}
				public Check check = new Check();
					public class Check
					{
						public float timer;
						public readonly float time = 5;
					}
			}

		public _Name _name = new _Name();
			public class _Name
			{
				/// <summary>
				/// Client names in world mode; Client_Remove deletes from it by index and
				/// Player_List_Setup sizes the page count from it.
				/// </summary>
				public List<string> clients  = new List<string>();
				public List<string> banneds  = new List<string>();
				public List<_Player> invites = new List<_Player>();
			}
			public class _Player
			{
				public string network;
				public string user_Name;
			}

		public _Idle _idle = new _Idle();
			public class _Idle
			{
				/// <summary>
				/// Counted against _idle.time in Idle_Update; Idle_Reset sets it back to zero.
				/// </summary>
				public float timer;
				public readonly float time = 1800; // Seconds
			}

		public __Update _update = new __Update();
			public class __Update
			{
				/// <summary>
				/// While true, every Term__Update__ check returns true, so the whole player state
				/// counts as changed; Update_State_Clear resets it together with the timer.
				/// </summary>
				public bool state;
				public float timer;
				public readonly float time = 3;
			}

		public _Player_List _player_List = new _Player_List();
			public class _Player_List
			{
				/// <summary>
				/// Player_List_Setup resets it through One each time the list opens, and
				/// Input_Player_List_Page shifts it by the toggle amount.
				/// </summary>
				public int page;
				public int page_Max;
				public string sprite_Name = "UI_Menu_Main_Profile";
				public string text_Editor = "SERVER ";
				public _Text _text = new _Text();
					public class _Text
					{
						public string title = "PLAYER LIST";
					}
			}

		public _Setting _setting = new _Setting();
			public class _Setting
			{
				/// <summary>
				/// Local copy of the guest-build permission: Setting_Activate loads it from Global,
				/// and Input_Setting_Allow_Toggle flips and saves it; the server transfer code
				/// checks it before applying build requests.
				/// </summary>
				public bool allow_Build;
				public _Text _text = new _Text();
					public class _Text
					{
						public string allow_Guest_Build = string.Empty;
					}
			}

		public _Disconnect _disconnect = new _Disconnect();
			public class _Disconnect
			{
				/// <summary>
				/// Armed by Disconnect_Initiative; Disconnect_Update does nothing while it is
				/// false.
				/// </summary>
				public bool active;
				public float timer;
				/// <summary>
				/// Selects the follow-up Disconnect_End runs; it must be one of the codes in
				/// states.
				/// </summary>
				public int state;
				/// <summary>
				/// Delay handed to Term_Timer in Disconnect_Update, so the progress message stays
				/// up until it elapses.
				/// </summary>
				public float time = 1;
				public States states = new States();
					public class States
					{
						public int server;
						public int client;
						public World world = new World();
							public class World
							{
								public int _new;
								public int load;
							}
						public int rate_It;
						public int homepage;
						public int tutorial;
						public int quit;
					}
				public Messages messages = new Messages();
					public class Messages
					{
						public Confirm confirm = new Confirm();
							public class Confirm
							{
								public string title = "DISCONNECT?";
								public string content = "REALLY TO DISCONNECT?";
							}
						public string progress = "DISCONNECTING";
					}
			}

	// Initialization
		// New
			public void Init()
			{
				// Init_Network runs first, so the state and type codes exist and __network.state
				// is single before any subsystem Init. Single, server and client come last, after
				// Init_Disconnect has assigned the disconnect codes.
				Init_Network();    // 0. Network
				beside.method.Init(); // 1. Method
				world.method.Init(); // 2. Method
				chat.Init();        // 3. Chat Log
				guest_Profile.Init(); // 4. Guest( Profile )
				give_Candy.Init();    // 5. Give Candy ( Guest Detail -> Give Candy )
				give_Candy_Confirm.Init(); // 6. Give Candy Confirm ( Give Candy -> Give Candy Confirm )
				Init_Disconnect(); // 7. Disconnect
				single.Init();    // 8.  Single
				server.Init();    // 9.  Server
				client.Init();    // 10. Client
			}

		// Network
			private void Init_Network()
			{
				Init_Network_State();   // Init Network State
				Init_Network_Type();    // Init Network Type
				// Must follow the two Init calls above, because it copies the single code they
				// assign.
				Set(ref __network.state, __network._state.single);    // Set Network State
				Setting_Activate(); // Initial Setting
			}

			// Network State
			private void Init_Network_State()
			{
				// num is shared by ref across the Order calls, so each code depends on call order.
				// Reordering these lines changes which code each state gets; the checks in this
				// class only compare codes for equality.
				int num = -1;
				Order(ref num, ref __network._state.single);    // 0
				Order(ref num, ref __network._state.server);    // 1
				Order(ref num, ref __network._state.client);    // 2
			}

			// Network Type
			private void Init_Network_Type()
			{
				// Same counter scheme as the state codes, starting again from -1.
				int num = -1;
				Order(ref num, ref __network._type.world);     // 0
				Order(ref num, ref __network._type.beside);    // 1
			}

		// Disconnect
		public void Client_Remove(string Name)
		{
			// Term_Have_Client fills id with the client's index; nothing is removed when the name
			// is not found.
			int id = 0;
			if(server.Term_Have_Client(ref id, Name) == true)
			{
				Client_Remove(id);
			}
		}
		/// <summary>
		/// Acts only in world mode. A list of one or zero entries is emptied whatever Id is, so
		/// removal by index only happens with two or more clients; for example, clients [a, b, c]
		/// with Id 1 become [a, c].
		/// </summary>
		public void Client_Remove(int Id)
		{
			// World
			if(__network.type == __network._type.world)
			{
				// Clear Count Is Less 2
				if(_name.clients.Count <= 1)
				{
					_name.clients.Clear();
				}

				// Remove
				else
				{
					_name.clients.RemoveAt(Id);
				}
			}
		}

	// Update State
		// Now
		public void Update_State_Now()
		{
			True(ref _update.state);
		}

		// Automatic
		public void Update_State()
		{
			// The && short-circuits, so the timer only advances while no forced update is pending.
			// The call goes to passage's Update_State_Now, not the one in this class.
			if(_update.state == false
			&& Term_Timer(ref _update.timer, _update.time, true) == true)
			{
				mag.multi.passage.Update_State_Now();
			}
		}

		// Clear
		public void Update_State_Clear()
		{
			// Flag and timer are reset together, and only when a forced update was pending.
			if(_update.state == true)
			{
				False(ref _update.state);
				Zero(ref _update.timer);
			}
		}

		// Player
		public bool Term__Update__Position_X()
		{
			// A change of player state, a change of this value since prev, or a pending forced
			// update each make it due for sending. The sibling checks below follow the same
			// pattern with another phy or root field.
			if(mag.player.prev.state != mag.player.state
			|| mag.player.prev.position.world.x != mag.player.phy.position.world.x
			|| _update.state == true)
			{
				return true;
			}
			return false;
		}

		public bool Term__Update__Position_Y()
		{
			if(mag.player.prev.state != mag.player.state
			|| mag.player.prev.position.world.y != mag.player.phy.position.world.y
			|| _update.state == true)
			{
				return true;
			}
			return false;
		}

		public bool Term__Update__Direction()
		{
			if(mag.player.prev.state != mag.player.state
			|| mag.player.prev.direction != mag.player.phy.direction
			|| _update.state == true)
			{
				return true;
			}
			return false;
		}

		public bool Term__Update__Speed_X()
		{
			if(mag.player.prev.state != mag.player.state
			|| mag.player.prev.speed.x != mag.player.phy.speed.x
			|| _update.state == true)
			{
				return true;
			}
			return false;
		}

		public bool Term__Update__Speed_Y()
		{
			if(mag.player.prev.state != mag.player.state
			|| mag.player.prev.speed.y != mag.player.phy.speed.y
			|| _update.state == true)
			{
				return true;
			}
			return false;
		}

		public bool Term__Update__Root__Position_Y()
		{
			if(mag.player.prev.state != mag.player.state
			|| mag.player.prev.root.position_Y != mag.player.phy.root.position_Y
			|| _update.state == true)
			{
				return true;
			}
			return false;
		}

		public bool Term__Update__Root__Angle()
		{
			if(mag.player.prev.state != mag.player.state
			|| mag.player.prev.root.angle != mag.player.phy.root.angle
			|| _update.state == true)
			{
				return true;
			}
			return false;
		}

		public bool Term__Update__State()
		{
			// Only the state change and the forced flag count here; no physics field is compared.
			if(mag.player.prev.state != mag.player.state
			|| _update.state == true)
			{
				return true;
			}
			return false;
		}

	// Player List
		public void Player_List()
		{
			// Term_Player_List allows this only in world type with at least one guest; otherwise
			// the menu is left as it is.
			if(Term_Player_List() == true)
			{
				mag.ui.message.Disable(_State.network.multiplayer.common.menu.player_List, true);
				mag.ui.menu.Enable(mag.ui.menu._id.button_1);
				mag.ui.menu.Button_Close(mag.ui.menu._close.back);
				mag.ui.menu.Title(_player_List._text.title);
				mag.ui.menu.Bottom_Disable();
				// The item page root is hidden before the list fills the button_1 slots.
				Active(mag.ui.menu.item_Page_Root, false);
				Player_List_Setup();
				mag.sound.Tap();
			}
		}
			private bool Term_Player_List()
			{
				// World
				if(__network.type == __network._type.world)
				{
					if(mag.guest.Term_Have_Guest() == true)
					{
						return true;
					}
				}

				// Beside
				else
				{

				}
				// Beside type, and world type with no guest, both end up here.
				return false;
			}

	public void Player_List__Close()
	{
		// In single mode nothing reopens; the server menu is reopened with argument 1, and the
		// client menu with none.
		if(mag.multi.Term_Server_Mode() == true)
		{
			mag.multi.server.Menu(1);
		}

		else if(mag.multi.Term_Client_Mode() == true)
		{
			mag.multi.client.Menu();
		}
	}

	// World
			private void Player_List_Setup()
			{
				One(ref _player_List.page);

				// Multiplay World
				if(Term_Multiplay_World() == true)
				{
					// The page count comes from _name.clients, while Player_List_Refresh_Button
					// fills the slots from mag.guest.guests.
					Set(ref _player_List.page_Max, mag.ui.menu.Page_Max_Set(_name.clients.Count, mag.ui.menu.button_1_Button_Objs));
				}

				// Beside
				else
				{

				}
				mag.ui.menu.Button_1__Prompt__Disable();
				Player_List_Refresh();
			}

			private void Player_List_Refresh()
			{
				// Runs on every redraw with the current page and page_Max and the page root
				// objects.
				mag.ui.menu.Page_Check(_player_List.page, _player_List.page_Max, mag.ui.menu.button_1__Button__Page__Roots);

				// Multiplay World
				if(Term_Multiplay_World() == true)
				{
					Player_List_Refresh_Button();
				}

				// Beside
				else
				{

				}
			}

			private void Player_List_Refresh_Button()
			{
				for(int i = 0; i < mag.ui.menu.button_1_Button_Objs.Length; ++i)
				{
					// Slot_To_Id maps slot i on the current page to a guest index. A slot whose
					// index is at or past the guest count is hidden, so a last page with fewer
					// guests shows fewer buttons.
					int id = mag.ui.menu.Slot_To_Id(_player_List.page, mag.ui.menu.button_1_Button_Objs, i);
					if(mag.guest.guests.Count > id)
					{
						Active(mag.ui.menu.button_1_Button_Objs     [i], true);
						Sprite_Refresh(ref mag.ui.menu.button_1_Button_Icon_Sprites[i], _player_List.sprite_Name, 0);
						Language_Set  (mag.ui.menu.button_1_Button_Text_Objs[i], ref mag.ui.menu.button_1_Button_Text_Labels[i], mag.guest.guests[id].account.user_Name, dynamic);
					}
					else
					{
						Active(mag.ui.menu.button_1_Button_Objs[i], false);
					}
				}
			}

			public void Input_Player_List_Page(int Toggle)
			{
				// Toggle is added as given, with no bound applied before Player_List_Refresh
				// redraws.
				_player_List.page += Toggle;
				Player_List_Refresh();
				mag.sound.Tap();
			}

	// Menu Setting
		// Activate
		public void Setting_Activate()
		{
			// Called from Init_Network, so _setting starts from the stored Global value.
			Active(ref _setting.allow_Build, Global.multiplayer.setting.allow_Build);
		}

		// Instantiate
		public void Setting_Instantiate()
		{
			// A non-null setting_Obj blocks a second copy. Unity's overloaded == treats a
			// destroyed object as null, so once Setting_Destory's destroys take effect, this
			// builds a fresh panel.
			if(setting_Obj == null)
			{
				// Instantiate
				setting_Obj = Instantiate(setting_Prefab);
				setting_Obj.name = "Multiplayer__Setting";
				ParentSet(setting_Obj, mag.ui.menu.root);

				// Setting Reset
				Obj_Reset(setting_Obj);

				// Prefab Class Get
				setting_Cls = setting_Obj.GetComponent<Network__Multiplayer__Setting__Prefab>();

				// Runs after setting_Cls is fetched, since the layout reads its fields.
				Setting_Layout();
			}
		}
		private void Setting_Layout()
		{
			// Each X offset below is multiplied by direction, and the toggle sprite's X scale is
			// set to it, so the panel mirrors with the layout; for example, a text offset of 120
			// with direction -1 lands at -120.
			int direction = Global.layout.direction;

			// Text
			PosSetX(setting_Cls.text_Root, setting_Cls._layout.position_X.text * direction);
			Label_Language_Pivot_Array(setting_Cls.text_Objs, ref setting_Cls.text_Labels, -1);

			// Toggle
			PosSetX(setting_Cls.toggle_Icon_Obj, setting_Cls._layout.position_X.toggle.icon * direction);    // Icon
			PosSetX(setting_Cls.toggle_Text_Root, setting_Cls._layout.position_X.toggle.text * direction);    // Text
			Label_Language_Pivot_Array(setting_Cls.toggle_Text_Objs, ref setting_Cls.toggle_Text_Labels, -1);
			PosSetX(setting_Cls.toggle_Obj, setting_Cls._layout.position_X.toggle.toggle * direction);        // Toggle
			ScaleSetX(setting_Cls.toggle_Sprite_Obj, direction);
		}

		// Destory
		public void Setting_Destory()
		{
			// Setting Clear
			if(setting_Obj != null)
			{
				// Both destroys sit behind the null check, so calling this with no panel does
				// nothing.
				Destroy(setting_Cls);
				Destroy(setting_Obj);
			}
		}

		// Back
		public void Setting_Back()
		{
			Setting_Destory();

			// Single
			if(Term_Single_Mode() == true)
			{

			}
			// Multiplay
			else
			{
				// Every mode other than single returns to server.Menu(2); single mode only
				// destroys the panel.
				mag.multi.server.Menu(2);
			}
		}

		// Close
		public void Setting_Close()
		{
			Setting_Destory();
			mag.ui.menu.Close();
		}

		// Refresh
		public void Setting_Refresh()
		{
			// Needs setting_Cls from Setting_Instantiate; the label text comes from
			// _setting._text, which starts as an empty string.
			Language_Set(setting_Cls.toggle_Text_Objs, ref setting_Cls.toggle_Text_Labels, _setting._text.allow_Guest_Build);

			Setting_Refresh_Allow_Toggle();
		}
			// Allow
			private void Setting_Refresh_Allow_Toggle()
			{
				mag.ui.menu. Toggle_Refresh(ref setting_Cls.toggle_Sprite, _setting.allow_Build);
			}

		// Input
			// Allow
			public void Input_Setting_Allow_Toggle()
			{
				// The value is flipped first so that the save and the toggle refresh both use the
				// new value. The Global setting is passed by ref to the save helper along with its
				// PlayerPrefs key.
				Switch(ref _setting.allow_Build);
				PlayerPrefs_Save_Bool(Global._data_Name.multiplayer.allow_Build, ref Global.multiplayer.setting.allow_Build, _setting.allow_Build);
				Setting_Refresh_Allow_Toggle();

				mag.sound.Tap();
			}

	// Multiplay
	public void Multiplay_Start()
	{
		// Record
		mag.tile.record.Clear();

		// Interface
		mag.ui.gameplay.Top_Left_Enable(true);    // Game Play
		// Clears both the chat UI and the chat log, as Network_To_Single also does.
		mag.ui.chat.Clear();    // Chat
		chat.Clear();
	}

	// Disconnect
		// Init
		private void Init_Disconnect()
		{
			// Same shared-counter scheme as the network codes. Disconnect_End compares
			// _disconnect.state against these, so callers of Disconnect_Initiative must pass one
			// of them.
			int value = -1;
			Order(ref value, ref _disconnect.states.server);
			Order(ref value, ref _disconnect.states.client);
			Order(ref value, ref _disconnect.states.world._new);
			Order(ref value, ref _disconnect.states.world.load);
			Order(ref value, ref _disconnect.states.rate_It);
			Order(ref value, ref _disconnect.states.homepage);
			Order(ref value, ref _disconnect.states.tutorial);
			Order(ref value, ref _disconnect.states.quit);
		}

		// Confirm
		public void Disconnect_Confirm()
		{
			// Only opens the dialog; the answer comes back through Disconnect__Confirm__Yes or
			// Disconnect__Confirm__No.
			mag.ui.message.Confirm(_State.network.multiplayer.common.menu.disconnect.confirm, _disconnect.messages.confirm.title, _disconnect.messages.confirm.content);
			mag.sound.Tap();
		}

		// Input
			// Yes
			public void Disconnect__Confirm__Yes()
			{
				// Server
				if(mag.multi.Term_Server_Mode() == true)
				{
					// Yes and No both route to the server or client handler by current mode; in
					// single mode the answer is ignored.
					mag.multi.server.Input_Disconnect_Confirm_Yes();
				}
				// Client
				else if(mag.multi.Term_Client_Mode() == true)
				{
					mag.multi.client.Input_Disconnect_Confirm_Yes();
				}
			}

			// No
			public void Disconnect__Confirm__No()
			{
				// Server
				if(mag.multi.Term_Server_Mode() == true)
				{
					mag.multi.server.Input_Disconnect_Confirm_No();
				}
				// Client
				else if(mag.multi.Term_Client_Mode() == true)
				{
					mag.multi.client.Input_Disconnect_Confirm_No();
				}
			}

	// Disconnect - Initiative
	public void Disconnect_Initiative(int State)
	{
		// Shows the progress text, hides the message buttons and arms the timer. Disconnect_Update
		// has to keep being called for Disconnect_End to run.
		mag.main.State__Set(_State.network.multiplayer.common.disconnect);
		mag.ui.message.Text_Content(_disconnect.messages.progress);
		Active(mag.ui.message.button_Root, false);
		Set(ref _disconnect.state, State);
		Zero(ref _disconnect.timer);
		True(ref _disconnect.active);
	}

	// Disconnect - Update
	public void Disconnect_Update()
	{
		if(_disconnect.active == true)
		{
			// The timer starts from zero, set by Disconnect_Initiative, and is measured against
			// _disconnect.time.
			if(Term_Timer(ref _disconnect.timer, _disconnect.time, true) == true)
			{
				Disconnect_End();    // Disconnect - End
			}
		}
	}

	// Disconnect - End
	public void Disconnect_End()
	{
		// Disconnect - Set
		Disconnect_Set();

		// Server
		if(_disconnect.state == _disconnect.states.server)
		{
			// Disconnect_Set has already dropped any Photon link and reset to single before any
			// follow-up here starts. A state matching no code only gets that teardown.
			server.Disconnect();
		}

		// Client
		else if(_disconnect.state == _disconnect.states.client)
		{
			client.Disconnect();
		}

		// World - New
		else if(_disconnect.state == _disconnect.states.world._new)
		{
			mag.ui.menu.world.New_Start();
		}

		// World - Load
		else if(_disconnect.state == _disconnect.states.world.load)
		{
			mag.ui.menu.world.Load_Start();
		}

		// Rate It
		else if(_disconnect.state == _disconnect.states.rate_It)
		{
			mag.ui.menu.main.Rate_It__Start();
		}

		// Homepage
		else if(_disconnect.state == _disconnect.states.homepage)
		{
			mag.ui.menu.main.Homepage__Start();
		}

		// Tutorial
		else if(_disconnect.state == _disconnect.states.tutorial)
		{
			mag.ui.menu.main.Tutorial__Start();
		}

		// Quit
		else if(_disconnect.state == _disconnect.states.quit)
		{
			mag.ui.menu.main.Quit__Start();
		}
	}

	// Disconnect
	public void Disconnect_Set()
	{
		// World
		if(__network.type == __network._type.world)
		{
			// Only world type holds a Photon connection to drop; beside skips this step, and both
			// then fall back to single.
			PhotonNetwork.Disconnect();
		}

		// Beside
		else if(__network.type == __network._type.beside)
		{

		}

		// Network To Single
		Network_To_Single();
	}

	// Network To Single
	public void Network_To_Single()
	{
		// Resets local and Global mode and sets the server id to null, so Term_Name_Server then
		// matches only a null name. It also empties guests, chat UI, chat log and voice.
		Set(ref __network.state, __network._state.single);
		Set(ref Global.multiplayer.traverse.state, Global.multiplayer.traverse.__state.single);
		Global.multiplayer.beside.network_Id.server = null;

		mag.guest.Clear();
		mag.ui.chat.Clear();
		chat.Clear();
		mag.ui.voice.Clear();
		mag.ui.gameplay.Top_Left_Enable(true);
	}

	// Idle Update
	public void Idle_Update()
	{
		// Disconnects Photon without checking type, then drops to single; calling Idle_Reset
		// zeroes _idle.timer and so postpones this.
		if(Term_Timer(ref _idle.timer, _idle.time, true) == true)
		{
			PhotonNetwork.Disconnect();    // Disconnect
			Network_To_Single();    // Switch To Single
		}
	}
	public void Idle_Reset()
	{
		Zero(ref _idle.timer);
	}

	// Method
		// Name
		public bool Term_Name_Server(string Name)
		{
			// Plain string equality: after Network_To_Single, only a null Name returns true.
			if(Name == Global.multiplayer.beside.network_Id.server)
			{
				return true;
			}
			return false;
		}

		// Single
		public bool Term_Single_Mode()
		{
			if(__network.state == __network._state.single)
			{
				return true;
			}
			return false;
		}

		// Server
		public bool Term_Server_Mode()
		{
			if(__network.state == __network._state.server)
			{
				return true;
			}
			return false;
		}

		// Client
		public bool Term_Client_Mode()
		{
			if(__network.state == __network._state.client)
			{
				return true;
			}
			return false;
		}

		// Single Server
		public bool Term_Single_Server_Mode()
		{
			// True in single or server mode, false in client mode.
			if(__network.state == __network._state.single
			|| __network.state == __network._state.server)
			{
				return true;
			}
			return false;
		}

		// Multiplay Mode
		public bool Term_Multiplay_Mode()
		{
			// True for server or client; Term_Multiplay_World and Term_Multiplay_Beside add the
			// type check on top.
			if(__network.state == __network._state.server
			|| __network.state == __network._state.client)
			{
				return true;
			}
			return false;
		}

		// Multiplay World
		public bool Term_Multiplay_World()
		{
			if(Term_Multiplay_Mode() == true
			&& __network.type == __network._type.world)
			{
				return true;
			}
			return false;
		}

		// Multiplay Beside
		public bool Term_Multiplay_Beside()
		{
			if(Term_Multiplay_Mode() == true
			&& __network.type == __network._type.beside)
			{
				return true;
			}
			return false;
		}
}
