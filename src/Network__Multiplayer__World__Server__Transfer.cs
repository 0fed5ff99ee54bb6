/*
 * Server side of world multiplayer. Send methods join values with '¦' and hand them to
 * world.transfer.Send under a server-to-client message id, but only when server.Term_Have_Client
 * finds a client. Receive methods split a client request on the same separator and read fields by
 * position. They apply the change locally through mag.tile, mag.objects or mag.tile.explode and,
 * for most kinds, pass it on through the matching Send. Build requests are gated by
 * multi._setting.allow_Build, and field order must match on both sides.
 */
using System.Collections.Generic;
using UnityEngine;

public class Network__Multiplayer__World__Server__Transfer : MyBehaviour
{
	// Variable

		// Manager
		public Manager mag;

		// System
		public Network__Multiplayer multi;
		public Network__Multiplayer__Server server;
		public Network__Multiplayer__World world;

	// Guest
	public void Guest__Profile__Request__Receive(string Sender, string Data)
	{
		// Answers only in server mode; Data names the player whose profile is asked for, and
		// Sender goes back as the first field.
		if(multi.Term_Server_Mode() == true)
		{
			// You
			if(Data == PhotonNetwork.playerName)
			{
				// Twelve fields in fixed order: sender, requested name, login flag, id, register
				// date, portrait, introduce, user name, gender, then birthday day, month and year.
				// The guest branch keeps the same order, with the date and portrait converted to
				// strings.
				List<string> data = new List<string>();
				data.Add(Sender);
				data.Add(PhotonNetwork.playerName);
				data.Add(Bool__To__String(Global.account.is_Logined));
				data.Add(Global.account.boku_Id);
				data.Add(Global.account.register_Date);
				data.Add(Global.account.portrait);
				data.Add(Global.account.introduce);
				data.Add(Global.account.user_Name);
				data.Add(Global.account.gender.ToString());
				data.Add(Global.account.birthday.day.ToString());
				data.Add(Global.account.birthday.month.ToString());
				data.Add(Global.account.birthday.year.ToString());
				world.transfer.Send(world.method.server.client.guest.profile.main, String_Merge(data, "¦"));
			}

			// Other
			else
			{
				int id = 0;
				// For an unknown name nothing is sent, so the requester gets no reply.
				if(mag.guest.Term_Have_Guest(ref id, Data) == true)
				{
					List<string> data = new List<string>();
					data.Add(Sender);
					data.Add(Data);
					data.Add(Bool__To__String(mag.guest.guests[id].account.is_Logined));
					data.Add(mag.guest.guests[id].account.boku_Id);
					data.Add(mag.account.DateTime__Array_To_MySql(mag.guest.guests[id].account.date_Register));
					data.Add(_Portrait.Id_To_String(mag.guest.guests[id].account.portrait));
					data.Add(mag.guest.guests[id].account.introduce);
					data.Add(mag.guest.guests[id].account.user_Name);
					data.Add(mag.guest.guests[id].account.gender.ToString());
					data.Add(mag.guest.guests[id].account.birthday.day.ToString());
					data.Add(mag.guest.guests[id].account.birthday.month.ToString());
					data.Add(mag.guest.guests[id].account.birthday.year.ToString());
					world.transfer.Send(world.method.server.client.guest.profile.main, String_Merge(data, "¦"));
				}
			}
		}
	}

	// Block
	public void Tile__Replace__Send(Vector2 Position, int Depth, int Id, int Is_Effect, string String = "")
	{
		// Skipped entirely with no clients. For example, position (12, -4), depth 2, Id 7,
		// Is_Effect 0 and the default String become the fields 12, -4, 2, 7, 0 and an empty
		// string.
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(Position.x.ToString());
			data.Add(Position.y.ToString());
			data.Add(Depth.ToString());
			data.Add(Id.ToString());
			data.Add(Is_Effect.ToString());
			data.Add(String);
			world.transfer.Send(world.method.server.client.tile.replace, String_Merge(data, "¦"));
		}
	}
	public void Tile__Add__Send(Vector2 Position, int Depth, int Id, int Is_Effect, string String = "")
	{
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(Position.x.ToString());
			data.Add(Position.y.ToString());
			data.Add(Depth.ToString());
			data.Add(Id.ToString());
			data.Add(Is_Effect.ToString());
			data.Add(String);
			world.transfer.Send(world.method.server.client.tile.add, String_Merge(data, "¦"));
		}
	}
	/// <summary>
	/// Carries an effect type in place of Is_Effect, and no object id or string.
	/// </summary>
	public void Tile__Remove__Send(Vector2 Position, int Depth, int Effect_Type)
	{
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(Position.x.ToString());
			data.Add(Position.y.ToString());
			data.Add(Depth.ToString());
			data.Add(Effect_Type.ToString());
			world.transfer.Send(world.method.server.client.tile.remove, String_Merge(data, "¦"));
		}
	}
	public void Tile__Clear__Send(Vector2 Position, int Is_Effect)
	{
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(Position.x.ToString());
			data.Add(Position.y.ToString());
			data.Add(Is_Effect.ToString());
			world.transfer.Send(world.method.server.client.tile.clear, String_Merge(data, "¦"));
		}
	}

	public void Tile__Replace__Request__Receive(string Data)
	{
		int id = 0;
		// A request has one field more than the broadcast: a flag at index 6 that lets the change
		// through even when allow_Build is off. The flag is not forwarded.
		string[] data = String_Resolve(Data, '¦');
		int start_X = String__To__Int(data[id]);    id += 1;
		int start_Y = String__To__Int(data[id]);    id += 1;
		int depth   = String__To__Int(data[id]);    id += 1;
		int object_Id = String__To__Int(data[id]);    id += 1;
		int is_Effect = String__To__Int(data[id]);    id += 1;
		string string_Data = data[id];    id += 1;
		bool bool_Check = String__To__Bool(data[id]);    id += 1;
		if(multi._setting.allow_Build == true
		|| bool_Check == true)
		{
			// Coordinates were read as integers, so the applied and forwarded position has
			// whole-number parts.
			Vector2 position = new Vector2(start_X, start_Y);
			// Applied locally first, then sent on with the same values.
			mag.tile.change.Receive_Replace_Set(position, depth, object_Id, is_Effect, string_Data);
			Tile__Replace__Send(position, depth, object_Id, is_Effect, string_Data);
		}
	}
	public void Tile__Add__Request__Receive(string Data)
	{
		int id = 0;
		string[] data = String_Resolve(Data, '¦');
		int start_X = String__To__Int(data[id]);    id += 1;
		int start_Y = String__To__Int(data[id]);    id += 1;
		int depth   = String__To__Int(data[id]);    id += 1;
		int object_Id = String__To__Int(data[id]);    id += 1;
		int is_Effect = String__To__Int(data[id]);    id += 1;
		string string_Data = data[id];    id += 1;
		bool bool_Check = String__To__Bool(data[id]);    id += 1;
		if(multi._setting.allow_Build == true
		|| bool_Check == true)
		{
			Vector2 position = new Vector2(start_X, start_Y);
			mag.tile.change.Receive_Add_Set(position, depth, object_Id, is_Effect, string_Data);
			Tile__Add__Send(position, depth, object_Id, is_Effect, string_Data);
		}
	}
	public void Tile__Remove__Request__Receive(string Data)
	{
		int id = 0;
		string[] data = String_Resolve(Data, '¦');
		int start_X = String__To__Int(data[id]);    id += 1;
		int start_Y = String__To__Int(data[id]);    id += 1;
		int depth       = String__To__Int(data[id]);    id += 1;
		int effect_Type = String__To__Int(data[id]);    id += 1;
		// The override flag sits at index 4 here, after the four values Tile__Remove__Send
		// carries.
		bool bool_Check = String__To__Bool(data[id]);    id += 1;
		if(multi._setting.allow_Build == true
		|| bool_Check == true)
		{
			Vector2 position = new Vector2(start_X, start_Y);
			mag.tile.change.Receive_Remove_Set(position, depth, effect_Type);
			Tile__Remove__Send(position, depth, effect_Type);
		}
	}
	public void Tile__Clear__Request__Receive(string Data)
	{
		// Unlike replace, add and remove, a clear has no per-request override; it is parsed only
		// when allow_Build is on.
		if(multi._setting.allow_Build == true)
		{
			int id = 0;
			string[] data = String_Resolve(Data, '¦');
			int start_X = String__To__Int(data[id]);    id += 1;
			int start_Y = String__To__Int(data[id]);    id += 1;
			int is_Effect = String__To__Int(data[id]);    id += 1;
			Vector2 position = new Vector2(start_X, start_Y);
			mag.tile.change.Receive_Clear_Set(position, is_Effect);
			Tile__Clear__Send(position, is_Effect);
		}
	}

	public void Tile__Trigger_Origin__Send(int X, int Y, int Type)
	{
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(X.ToString());
			data.Add(Y.ToString());
			data.Add(Type.ToString());
			world.transfer.Send(world.method.server.client.tile.trigger_Origin, String_Merge(data, "¦"));
		}
	}

	public void Tile__Trigger_Origin__Request__Receive(string Data)
	{
		int id = 0;
		string[] data = String_Resolve(Data, '¦');
		int start_X = String__To__Int(data[id]);    id += 1;
		int start_Y = String__To__Int(data[id]);    id += 1;
		int type = String__To__Int(data[id]);    id += 1;
		// No build check: every trigger request is applied and passed on.
		mag.tile.toggle.Trigger_Origin_Receive_Set(start_X, start_Y, type);
		Tile__Trigger_Origin__Send(start_X, start_Y, type);
	}

	// Script Object
	public void Objects__Add__Send(int Script_Id, Vector2 Position, int Direction)
	{
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(Script_Id.ToString());
			data.Add(Position.x.ToString());
			data.Add(Position.y.ToString());
			data.Add(Direction.ToString());
			world.transfer.Send(world.method.server.client.objects.add, String_Merge(data, "¦"));
		}
	}
	public void Objects__Add__Request__Receive(string Data)
	{
		// Object requests need allow_Build, and their positions are parsed as floats, unlike the
		// integers used for tiles.
		if(multi._setting.allow_Build == true)
		{
			int id = 0;
			string[] data = String_Resolve(Data, '¦');
			int script_Id   = String__To__Int(data[id]);      id += 1;
			float position_X  = String__To__Float(data[id]);    id += 1;
			float position_Y  = String__To__Float(data[id]);    id += 1;
			int direction = String__To__Int(data[id]);      id += 1;
			Vector2 position = new Vector2(position_X, position_Y);
			mag.objects.Add(script_Id, position, direction, true, true);
			Objects__Add__Send(script_Id, position, direction);
		}
	}
	public void Objects__Remove__Send(int Script_Id, int Object_Id)
	{
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(Script_Id.ToString());
			data.Add(Object_Id.ToString());
			world.transfer.Send(world.method.server.client.objects.remove, String_Merge(data, "¦"));
		}
	}
	public void Objects__Remove__Request__Receive(string Data)
	{
		if(multi._setting.allow_Build == true)
		{
			int id = 0;
			string[] data = String_Resolve(Data, '¦');
			int script_Id = String__To__Int(data[id]);      id += 1;
			int object_Id = String__To__Int(data[id]);      id += 1;
			// Removed by the script id and object id pair, the same pair that is forwarded below.
			mag.objects.Remove(script_Id, object_Id);
			Objects__Remove__Send(script_Id, object_Id);
		}
	}

	// Background
	public void Background_Change()
	{
		// Background, period and weather each send only the current id as a bare string, with no
		// separator, and only in server mode with a client present.
		if(multi.Term_Server_Mode() == true)
		{
			if(server.Term_Have_Client() == true)
			{
				world.transfer.Send(world.method.server.client.background.change, mag.bg.background.id.ToString());
			}
		}
	}

	public void Period_Change()
	{
		if(multi.Term_Server_Mode() == true)
		{
			if(server.Term_Have_Client() == true)
			{
				world.transfer.Send(world.method.server.client.period.change, mag.bg.period.id.ToString());
			}
		}
	}

	public void Weather_Change()
	{
		if(multi.Term_Server_Mode() == true)
		{
			if(server.Term_Have_Client() == true)
			{
				world.transfer.Send(world.method.server.client.weather.change, mag.bg.weather.id.ToString());
			}
		}
	}

	// Explosion
	public void Explosion__Range__Request__Receive(string Data)
	{
		// Applied locally only, with nothing forwarded from here; the request needs allow_Build.
		if(multi._setting.allow_Build == true)
		{
			int id = 0;
			string[] data = String_Resolve(Data, '¦');
			float position_X = String__To__Float(data[id]);    id += 1;
			float position_Y = String__To__Float(data[id]);    id += 1;
			int range        = String__To__Int(data[id]);      id += 1;
			mag.tile.explode.Receive_Range_(new Vector2(position_X, position_Y), range);
		}
	}

	/// <summary>
	/// Sends only the position; Explosion__Player__Send adds Step as a third field.
	/// </summary>
	public void Explosion__Camera_Shake__Send(Vector2 Position)
	{
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(Position.x.ToString());
			data.Add(Position.y.ToString());
			world.transfer.Send(world.method.server.client.explosion.camera_Shake, String_Merge(data, "¦"));
		}
	}

	public void Explosion__Player__Send(Vector2 Position, int Step)
	{
		if(server.Term_Have_Client() == true)
		{
			List<string> data = new List<string>();
			data.Add(Position.x.ToString());
			data.Add(Position.y.ToString());
			data.Add(Step.ToString());
			world.transfer.Send(world.method.server.client.explosion.player, String_Merge(data, "¦"));
		}
	}

}
