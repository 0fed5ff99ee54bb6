/*
 * Turns client actions into requests and turns server broadcasts back into local changes. Each
 * request joins its values with '¦' and hands the string to world.transfer.Send_Server under a
 * method id. Each receiver splits its data on '¦', reads the fields in a fixed order while
 * advancing an index, and passes the values to a manager subsystem such as guests, tiles, objects,
 * background or the player. Most receivers act only when multi.Term_Client_Mode holds; the two
 * explosion receivers have no such check. Guest__Add__Receive starts the guest chain by requesting
 * the profile that Guest__Profile__Receive later fills in.
 */
using System.Collections.Generic;

using UnityEngine;

public class Network__Multiplayer__World__Client__Transfer : MyBehaviour
{
	[Header("\n[보조 스크립트[자식 포함]]")]

	public Manager mag = null;



	public Network__Multiplayer multi = null;

	public Network__Multiplayer__Client client = null;

	public Network__Multiplayer__World world = null;





	#region [함수]

	// 게스트(아바타) 추가 수신;
	public void Guest__Add__Receive(string Data)
	{
		// Field layout: client¦user¦type¦gender¦skin¦id¦voice. Each read advances index by one, so
		// reordering the reads would shift every later field against the sender's order.
		if (multi.Term_Client_Mode())
		{
			int index = 0;



			string[] separate = String_Resolve(Data, '¦');



			string client = separate[index];

			index++;



			string user_Name = separate[index];

			index++;





			int type = String__To__Int(separate[index]);

			index++;



			int gender = String__To__Int(separate[index]);

			index++;



			int skin_Color = String__To__Int(separate[index]);

			index++;



			int id = String__To__Int(separate[index]);

			index++;



			string voice_Type = separate[index];

			index++;



			// Every client parses the message, but only the one named in the first field adds the
			// guest and asks for its profile.
			if (PhotonNetwork.playerName == client)
			{
				mag.guest.Add(user_Name, type, gender, skin_Color, id, voice_Type);

				Guest__Profile__Request(user_Name);
			}
		}
	}

	// 게스트(아바타) 제거 수신;
	public void Guest__Remove__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Data carries only the guest's user name, with no separator.
			mag.guest.Remove(Data);
		}
	}



	// 게스트(아바타) 프로필 요청;
	public void Guest__Profile__Request(string User)
	{
		// The payload is the bare user name; the request goes through mag.multi.world rather than
		// the world field.
		mag.multi.world.transfer.Send_Server(mag.multi.world.method.client.guest.profile.request, User);
	}

	// 게스트(아바타) 프로필 수신;
	public void Guest__Profile__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Twelve fields: client, user, login flag, code, three part names, account user name,
			// gender, then birthday day, month and year.
			int separate_Index = 0;



			string[] separate = String_Resolve(Data, '¦');



			string client = separate[separate_Index];

			separate_Index++;



			string user_Name = separate[separate_Index];

			separate_Index++;





			bool is_Logined = String__To__Bool(separate[separate_Index]);

			separate_Index++;



			string code = separate[separate_Index];

			separate_Index++;



			string part_Name_0 = separate[separate_Index];

			separate_Index++;



			string part_Name_1 = separate[separate_Index];

			separate_Index++;



			string part_Name_2 = separate[separate_Index];

			separate_Index++;



			string account_User_Name = separate[separate_Index];

			separate_Index++;



			int gender = String__To__Int(separate[separate_Index]);

			separate_Index++;



			int birthday_Day = String__To__Int(separate[separate_Index]);

			separate_Index++;



			int birthday_Month = String__To__Int(separate[separate_Index]);

			separate_Index++;



			int birthday_Year = String__To__Int(separate[separate_Index]);

			separate_Index++;



			// Each setter is keyed by user_Name, which must match the name the guest was added
			// under in Guest__Add__Receive.
			if (PhotonNetwork.playerName == client)
			{
				mag.guest.Account__Common__Set(user_Name, is_Logined, code, part_Name_0, part_Name_1, part_Name_2);



				mag.guest.Account__User_Name__Set(user_Name, account_User_Name);



				mag.guest.Account__Gender__Set(user_Name, gender);



				mag.guest.Account__Birthday_Day__Set(user_Name, birthday_Day);

				mag.guest.Account__Birthday_Month__Set(user_Name, birthday_Month);

				mag.guest.Account__Birthday_Year__Set(user_Name, birthday_Year);
			}
		}
	}



	// 타일 교체 요청;
	public void Tile__Replace__Request(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String = "", bool Enforcement = false)
	{
		// Layout: x¦y¦depth¦tile¦effect¦string¦enforcement. For position (3,5), depth 1, tile 7
		// and effect 0 with default arguments, the message starts "3¦5¦1¦7¦0¦¦".
		List<string> separate = new List<string>();



		separate.Add(Position.x.ToString());

		separate.Add(Position.y.ToString());



		separate.Add(Depth.ToString());



		separate.Add(Tile_Id.ToString());



		separate.Add(Is_Effect.ToString());



		// Appended even when empty, so the enforcement value always stays in the seventh field.
		separate.Add(String);



		separate.Add(Bool__To__String(Enforcement));



		world.transfer.Send_Server(world.method.client.tile.replace.request, String_Merge(separate, "¦"));
	}



	// 타일 추가 요청;
	public void Tile__Add__Request(Vector2 Position, int Depth, int Tile_Id, int Is_Effect, string String = "", bool Enforcement = false)
	{
		// Same layout as the replace request; only the method id differs.
		List<string> separate = new List<string>();



		separate.Add(Position.x.ToString());

		separate.Add(Position.y.ToString());



		separate.Add(Depth.ToString());



		separate.Add(Tile_Id.ToString());



		separate.Add(Is_Effect.ToString());



		separate.Add(String);



		separate.Add(Bool__To__String(Enforcement));



		world.transfer.Send_Server(world.method.client.tile.add.request, String_Merge(separate, "¦"));
	}



	// 타일 제거 요청;
	public void Tile__Remove__Request(Vector2 Position, int Depth, int Effect_Type, bool Enforcement = false)
	{
		// Layout: x¦y¦depth¦effect type¦enforcement; no tile id or string is sent.
		List<string> separate = new List<string>();



		separate.Add(Position.x.ToString());

		separate.Add(Position.y.ToString());



		separate.Add(Depth.ToString());



		separate.Add(Effect_Type.ToString());



		separate.Add(Bool__To__String(Enforcement));



		world.transfer.Send_Server(world.method.client.tile.remove.request, String_Merge(separate, "¦"));
	}



	// 타일 비우기 요청;
	public void Tile__Clear__Request(Vector2 Position, int Is_Effect)
	{
		// Layout: x¦y¦effect flag; there is no depth field.
		List<string> separate = new List<string>();



		separate.Add(Position.x.ToString());

		separate.Add(Position.y.ToString());



		separate.Add(Is_Effect.ToString());



		world.transfer.Send_Server(world.method.client.tile.clear.request, String_Merge(separate, "¦"));
	}



	// 타일 교체 수신;
	public void Tile__Replace__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Reads six fields: x, y, depth, tile id, effect flag and string; any fields after
			// them are left unread.
			int index = 0;



			string[] separate = String_Resolve(Data, '¦');



			int x = String__To__Int(separate[index]);

			index++;



			int y = String__To__Int(separate[index]);

			index++;





			int depth = String__To__Int(separate[index]);

			index++;





			int tile_Id = String__To__Int(separate[index]);

			index++;



			int is_Effect = String__To__Int(separate[index]);

			index++;



			string string_ = separate[index];

			index++;





			// The integer coordinates are rebuilt into a Vector2 before the tile change is
			// applied.
			mag.tile.change.Receive_Replace_Set(new Vector2(x, y), depth, tile_Id, is_Effect, string_);
		}
	}

	// 타일 추가 수신;
	public void Tile__Add__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			int index = 0;



			string[] separate = String_Resolve(Data, '¦');



			int x = String__To__Int(separate[index]);

			index++;



			int y = String__To__Int(separate[index]);

			index++;





			int depth = String__To__Int(separate[index]);

			index++;





			int tile_Id = String__To__Int(separate[index]);

			index++;



			int is_Effect = String__To__Int(separate[index]);

			index++;



			string string_ = separate[index];

			index++;





			mag.tile.change.Receive_Add_Set(new Vector2(x, y), depth, tile_Id, is_Effect, string_);
		}
	}

	// 타일 제거 수신;
	public void Tile__Remove__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Four fields: x, y, depth and effect type.
			int index = 0;



			string[] separate = String_Resolve(Data, '¦');



			int x = String__To__Int(separate[index]);

			index++;



			int y = String__To__Int(separate[index]);

			index++;





			int depth = String__To__Int(separate[index]);

			index++;





			int effect_Type = String__To__Int(separate[index]);

			index++;





			mag.tile.change.Receive_Remove_Set(new Vector2(x, y), depth, effect_Type);
		}
	}

	// 타일 비우기 수신;
	public void Tile__Clear__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Three fields: x, y and the effect flag.
			int index = 0;



			string[] separate = String_Resolve(Data, '¦');



			int x = String__To__Int(separate[index]);

			index++;



			int y = String__To__Int(separate[index]);

			index++;





			int is_Effect = String__To__Int(separate[index]);

			index++;





			mag.tile.change.Receive_Clear_Set(new Vector2(x, y), is_Effect);
		}
	}



	// 타일 원점 토글 요청;
	public void Tile__Trigger_Origin__Request(int X, int Y, int Type)
	{
		// Layout: x¦y¦type, all integers.
		List<string> separate = new List<string>();



		separate.Add(X.ToString());

		separate.Add(Y.ToString());



		separate.Add(Type.ToString());



		world.transfer.Send_Server(world.method.client.tile.trigger_Origin.request, String_Merge(separate, "¦"));
	}

	// 타일 원점 토글 수신;
	public void Tile__Trigger_Origin__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Reads x, y and type in the same order the request writes them.
			int index = 0;



			string[] separate = String_Resolve(Data, '¦');



			int x = String__To__Int(separate[index]);

			index++;



			int y = String__To__Int(separate[index]);

			index++;





			int type = String__To__Int(separate[index]);

			index++;





			mag.tile.toggle.Trigger_Origin_Receive_Set(x, y, type);
		}
	}



	// 오브젝트(연출, 상호작용 등) 추가;
	public void Objects__Add__Request(int Script_Id, Vector2 Position, int Direction)
	{
		// Layout: script id¦x¦y¦direction.
		List<string> separate = new List<string>();



		separate.Add(Script_Id.ToString());



		separate.Add(Position.x.ToString());

		separate.Add(Position.y.ToString());



		separate.Add(Direction.ToString());



		world.transfer.Send_Server(world.method.client.objects.add.request, String_Merge(separate, "¦"));
	}

	public void Objects__Add__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			int index = 0;



			string[] separate = String_Resolve(Data, '¦');



			int script_Id = String__To__Int(separate[index]);

			index++;



			// Position is parsed as float, so fractional coordinates from the request survive the
			// round trip.
			float x = String__To__Float(separate[index]);

			index++;



			float y = String__To__Float(separate[index]);

			index++;



			int direction = String__To__Int(separate[index]);

			index++;



			mag.objects.Add(script_Id, new Vector2(x, y), direction, true, true);
		}
	}

	// 오브젝트(연출, 상호작용 등) 제거;
	public void Objects__Remove__Request(int Script_Id, int Object_Id)
	{
		List<string> separate = new List<string>();



		separate.Add(Script_Id.ToString());



		separate.Add(Object_Id.ToString());



		world.transfer.Send_Server(world.method.client.objects.remove.request, String_Merge(separate, "¦"));
	}

	public void Objects__Remove__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Two fields: script id, then object id.
			int index = 0;



			string[] separate = String_Resolve(Data, '¦');



			int script_Id = String__To__Int(separate[index]);

			index++;



			int id = String__To__Int(separate[index]);

			index++;



			mag.objects.Remove(script_Id, id);
		}
	}



	// 배경 변경 수신;
	public void Background__Change__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Data is a single integer with no separator.
			mag.bg.background._Set(String__To__Int(Data), false);
		}
	}

	// 시간대 변경 수신;
	public void Period__Change__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			// Unlike background and weather, _Set here is called with only the value.
			mag.bg.period._Set(String__To__Int(Data));
		}
	}

	// 날씨 변경 수신;
	public void Weather__Change__Receive(string Data)
	{
		if (multi.Term_Client_Mode())
		{
			mag.bg.weather._Set(String__To__Int(Data), false);
		}
	}



	// 폭발 범위 요청;
	public void Explosion__Range__Request(Vector2 Position, int Step)
	{
		// Layout: x¦y¦step.
		List<string> separate = new List<string>();



		separate.Add(Position.x.ToString());

		separate.Add(Position.y.ToString());



		separate.Add(Step.ToString());



		world.transfer.Send_Server(world.method.client.explosion.range.request, String_Merge(separate, "¦"));
	}

	// 폭발 카메라 흔들림 수신;
	public void Explosion__Camera_Shake__Receive(string Data)
	{
		// No client-mode check: this runs in whatever mode delivers the message.
		int index = 0;



		string[] separate = String_Resolve(Data, '¦');



		float x = String__To__Float(separate[index]);

		index++;



		float y = String__To__Float(separate[index]);

		index++;



		mag.tile.explode.Receive_Camera_Shake_(new Vector2(x, y));
	}



	// 폭발 플레이어 튐 수신;
	public void Explosion__Player__Receive(string Data)
	{
		// Three fields: the force position x and y as floats, then accuracy as an integer, all
		// passed to the air-state tumble.
		int index = 0;



		string[] separate = String_Resolve(Data, '¦');



		float force_Position_X = String__To__Float(separate[index]);

		index++;



		float force_Position_Y = String__To__Float(separate[index]);

		index++;



		int accuracy = String__To__Int(separate[index]);

		index++;



		mag.player._state.standard.air.Tumble__Explode(new Vector2(force_Position_X, force_Position_Y), accuracy);
	}
	#endregion
}
