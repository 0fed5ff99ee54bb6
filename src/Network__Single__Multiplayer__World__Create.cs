using UnityEngine;
using ExitGames.Client.Photon;

/// <summary>
/// Creating a world room: quick create (a public room named after the player) or configure
/// (name, type and password, region: Create__Configure). Either way the player connects to the
/// region (Connect__Start), joins the lobby, creates the room there with its world size, type and
/// password as the properties that the lobby lists (Connect__Room__Create), and on success hosts
/// the world as the server (Connect__Success).
/// </summary>
public class Network__Single__Multiplayer__World__Create : MyBehaviour
{
	public Manager mag;
	public Network__Multiplayer multi;
	public Network__Single__Multiplayer__World__Create__Configure configure;

	public _Room _room = new _Room();
	public _Process _process = new _Process();

	public void Init()
	{
		int id = -1;
		Order(ref id, ref _process.button._id.quick_Create);
		Order(ref id, ref _process.button._id.configure);
		Order(ref id, ref _process.button._id.number);

		mag.ui.menu.Button__New(ref _process.buttons, _process.button._id.number);
		Set(ref _process.buttons[_process.button._id.quick_Create].sprite_Name, _process.button._sprite_Name.quick_Create);
		Set(ref _process.buttons[_process.button._id.configure].sprite_Name, _process.button._sprite_Name.configure);
		Process__Init__Text();
	}

	public void Process__Init__Text()
	{
		Set(ref _process.buttons[_process.button._id.quick_Create].text, _process.button._text.quick_Create);
		Set(ref _process.buttons[_process.button._id.configure].text, _process.button._text.configure);
	}

	#region Process
	public void Process()
	{
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.process.main, true);

		mag.ui.menu.Enable(mag.ui.menu._id.button_3);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(mag.network.single._multiplayer._text.create_Process.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);

		mag.ui.menu.Button_3_Layout_Button_2();
		mag.ui.menu.Button_3_Set_Array(_process.buttons, _process.button._id.number);
		mag.ui.menu.Button_3__Prompt__Disable();

		mag.sound.Tap();
	}

	/// <summary>
	/// A public room without password, named "[Player_Name]'s World" after the player's name.
	/// The saved choices of configure are left as they are.
	/// </summary>
	public void Process__Input__Quick_Create()
	{
		string name = configure._room_Name._text.content;
		String_Replace(ref name, str_Key_Player_Name, Global.account.user_Name);
		String_Crop_Tail(ref name, _room.name__Length);
		Set(ref _room.name, name);
		Set(ref _room.type, Global.multiplayer.world.create.room._type._public);
		Set(ref _room.password, string.Empty);

		mag.ui.message.Info_Content(_State.network.single._multiplayer.world.create.process.quick_Create.creating, _process._text.creating, true);

		Connect__Start();

		mag.sound.Tap();
	}

	public void Process__Input__Configure()
	{
		configure.Room_Name();
	}

	/// <summary>
	/// Closing the progress message leaves the creating state, so the Photon callbacks that
	/// follow drop the connection instead of making the room (Network__Multiplayer__Photon).
	/// </summary>
	public void Quick_Create__Creating__Close()
	{
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.process.main, true);
		mag.sound.Tap();
	}

	public void Quick_Create__Fail()
	{
		PhotonNetwork.Disconnect();

		mag.ui.message.OK(_State.network.single._multiplayer.world.create.process.quick_Create.create_Fail, _process._text.create_Fail.title, _process._text.create_Fail.content, mag.ui.message.common.texts.ok);
	}

	public void Quick_Create__Fail__Input__Ok()
	{
		mag.ui.message.Disable(_State.network.single._multiplayer.world.create.process.main, true);
		mag.sound.Tap();
	}
	#endregion

	#region Connect
	/// <summary>
	/// Configure has saved its choices to Global before this; quick create has set _room. The
	/// Photon callbacks then lead to Connect__Room__Create or to a fail.
	/// </summary>
	public void Connect__Start()
	{
		if (mag.main.Term__State(_State.network.single._multiplayer.world.create.setting.creating))
		{
			Set(ref _room.name, Global.multiplayer.world.create.room.name);
			Set(ref _room.type, Global.multiplayer.world.create.room.type);
			Set(ref _room.password, Global.multiplayer.world.create.room.password);
		}

		multi.photon.Connect_To_Region();
	}

	/// <summary>
	/// In the lobby: the room is made with the world's size, its type and its password as the
	/// properties that the room list shows (Join__Select_Room reads them; it checks the password).
	/// </summary>
	public void Connect__Room__Create()
	{
		Hashtable properties = new Hashtable();
		properties[_room._key.width] = mag.tile.world_Size.width;
		properties[_room._key.height] = mag.tile.world_Size.height;
		properties[_room._key.type] = _room.type;
		properties[_room._key.password] = _room.password;

		RoomOptions options = new RoomOptions();
		options.customRoomProperties = properties;
		options.customRoomPropertiesForLobby = new string[] { _room._key.width, _room._key.height, _room._key.type, _room._key.password };

		PhotonNetwork.CreateRoom(_room.name, options, null);
	}

	/// <summary>
	/// The room is made: this player hosts the world as its server. The rules panel that
	/// configure showed last goes, as its other exits take it.
	/// </summary>
	public void Connect__Success()
	{
		Set(ref multi.__network.state, multi.__network._state.server);
		Set(ref multi.__network.type, multi.__network._type.world);
		Set(ref multi.room.type, _room.type);
		Set(ref multi.room.password, _room.password);
		Set(ref Global.multiplayer.world.play.room_Name, _room.name);
		multi._name.clients.Clear();
		multi._name.invites.Clear();
		multi.Idle_Reset();
		multi.server.Allow_Build_Refresh();

		multi.Setting_Destory();
		mag.ui.menu.Close();
		mag.ui.gameplay.Network__Refresh();
		multi.Multiplay_Start();
	}
	#endregion

	#region _
	public class _Room
	{
		public readonly int name__Length = 30;
		public readonly int password__Length = 8;

		/// <summary>
		/// The room about to be created.
		/// </summary>
		public string name;
		public int type;
		public string password;

		public _Key _key = new _Key();
		public class _Key
		{
			public readonly string width = "width";
			public readonly string height = "height";
			public readonly string type = "type";
			public readonly string password = "password";
		}
	}

	public class _Process
	{
		public UI_Menu.Button[] buttons;
		public Button button = new Button();
		public class Button
		{
			public _Id _id = new _Id();
			public class _Id
			{
				public int quick_Create;
				public int configure;
				public int number;
			}
			public _Sprite_Name _sprite_Name = new _Sprite_Name();
			public class _Sprite_Name
			{
				public readonly string quick_Create = "UI_Menu_Network_Quick";
				public readonly string configure = "UI_Menu_Main_Setting";
			}
			public _Text _text = new _Text();
			public class _Text
			{
				public string quick_Create = "Quick Create";
				public string configure = "Configure";
			}
		}

		public _Text _text = new _Text();
		public class _Text
		{
			public string creating = "ROOM IS CREATING";
			public Create_Fail create_Fail = new Create_Fail();
			public class Create_Fail
			{
				public string title = "FAIL";
				public string content = "CREATE ROOM FAIL";
			}
		}
	}
	#endregion
}
