using UnityEngine;

/// <summary>
/// The network part of the main scene (mag.network): the single-player side of the online menus,
/// the game's web server settings that every account request posts, the shared texts, and the
/// coroutine that background uploads run in.
/// </summary>
public class Network__Manager : MyBehaviour
{
	public Manager mag;

	public Network__Single single;

	/// <summary>
	/// What each request to the web server posts for the server to reach its user table. These are
	/// plain settings (placeholders that the web server's stand-in accepts), not secrets.
	/// </summary>
	public _Server _server = new _Server();
	public class _Server
	{
		public Login login = new Login();
		public class Login
		{
			public string url = "localhost";
			public string username = "game";
			public string password = "game";
		}

		public Database database = new Database();
		public class Database
		{
			public string user = "game_user";
		}

		public Table table = new Table();
		public class Table
		{
			public string user = "user";
		}
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public Multiplayer multiplayer = new Multiplayer();
		public class Multiplayer
		{
			public Setting setting = new Setting();
			public class Setting
			{
				public string rule = "While it is on, guests can build and remove tiles in your world.";
			}
		}
	}

	/// <summary>
	/// Uploads that run apart from the screen that started them (portrait, profile).
	/// </summary>
	public _Routine _routine = new _Routine();
	public class _Routine
	{
		public Coroutine background;
	}
}
