/*
 * Moves world messages between the players in a Photon room and dispatches each received message
 * by its integer id. Send and Send_Server call the same "Receive" RPC and differ only in the
 * target. On arrival, Receive looks up the id in a table that Receivers__Init builds once and
 * calls the handler it finds there. That table maps each id from world.method to a handler on the
 * invite part, the room-selection part, multi.client, or the server, client or common transfer.
 * Voice audio does not go through the table. It travels as float arrays through two separate RPCs,
 * which pass it on to the chat or the table-game voice part.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sends the world messages through the room's Photon view and hands each one received to its
/// handler. A message is its id (Network__Multiplayer__World__Method), the sender's Photon player
/// name and its data (fields joined by '¦'). Send goes to every other player in the room;
/// Send_Server goes to the master client, that is the host.
/// </summary>
public class Network__Multiplayer__World__Transfer : Photon.MonoBehaviour
{
	public Manager mag;
	public Network__Multiplayer multi;
	public Network__Multiplayer__World world;

	// Handler by message id, filled on the first message received (the ids are numbered by then).
	Dictionary<int, Action<string, string>> receivers;

	/// <summary>
	/// The target is Others, so the sender never runs its own handler and must apply the change
	/// locally itself. Input__Send in the chat does this by adding its message before it sends.
	/// </summary>
	public void Send(int Method, string Data)
	{
		photonView.RPC("Receive", PhotonTargets.Others, Method, PhotonNetwork.playerName, Data);
	}

	/// <summary>
	/// Goes only to the master client, which this class treats as the host. Client requests are
	/// sent this way.
	/// </summary>
	public void Send_Server(int Method, string Data)
	{
		photonView.RPC("Receive", PhotonTargets.MasterClient, Method, PhotonNetwork.playerName, Data);
	}

	/// <summary>
	/// Photon finds this method by the string "Receive" used in both senders. Renaming it or
	/// changing its parameters breaks every world message.
	/// </summary>
	[PunRPC]
	void Receive(int Method, string Sender, string Data)
	{
		// The table is built only when the first message arrives. At that point method's Init is
		// expected to have given the ids their values. If it were built while every id was still
		// 0, each indexer assignment below would overwrite the same key, and one entry would be
		// left: the chat text handler.
		if (receivers == null)
		{
			Receivers__Init();
		}

		Action<string, string> receiver;
		// An id with no entry is dropped without an error. This happens, for example, with an id
		// from a peer whose numbering differs.
		if (receivers.TryGetValue(Method, out receiver))
		{
			// The handler gets the sender's player name and the raw data string, and does its own
			// parsing.
			receiver(Sender, Data);
		}
	}

	/// <summary>
	/// A voice message recorded at a table game, sent by UI__Gameplay__Table_Game__Voice.
	/// </summary>
	[PunRPC]
	void Receive__Voice__Specify(int State, int X, int Y, string Network_Name, float[] Sample, string Second)
	{
		// X and Y arrive as ints and are widened to float in the Vector2.
		mag.ui.gameplay.table_Game.voice.Receive(State, new Vector2(X, Y), Network_Name, Sample, Second);
	}

	/// <summary>
	/// A voice message recorded in the chat, sent by Network__Multiplayer__Chat.
	/// </summary>
	[PunRPC]
	void Receive__Voice(string Network_Name, float[] Sample, string Second)
	{
		// Must match the RPC that Voice__Record__Stop_And_Send sends by name with
		// PhotonTargets.Others, with the arguments in the order player name, samples, seconds
		// text.
		multi.chat.Message__Receive__Voice(Network_Name, Sample, Second);
	}

	void Receivers__Init()
	{
		// Entries are set with the indexer, not Add. A repeated key therefore replaces the earlier
		// handler instead of throwing, so two messages that share an id leave only the later
		// binding.
		receivers = new Dictionary<int, Action<string, string>>();
		// The parts are read once into locals and captured by the handlers. A part that is
		// replaced in world later is not seen. multi.client, used below, is read on every call
		// instead.
		Network__Multiplayer__World__Method method = world.method;
		Network__Multiplayer__World__Server__Invite invite = world.server_Invite;
		Network__Single__Multiplayer__World__Join__Select_Room select_Room = mag.network.single.multiplayer.world.join.select_Room;
		Network__Multiplayer__World__Server__Transfer server = world.server_Transfer;
		Network__Multiplayer__World__Client__Transfer client = world.client_Transfer;
		Network__Multiplayer__World__Common__Transfer common = world.common_Transfer;

		// Joining player -> host.
		receivers[method.single.invite_Verify] = invite.Single__Invite_Verify__Receive;
		// A lambda that ignores d adapts a handler that takes only the sender. In the handshake
		// the host sees who sent each step.
		receivers[method.single.invite_Cancel] = (s, d) => invite.Single__Invite_Cancel__Receive(s);
		receivers[method.single.data_Account_Send] = invite.Data__Account__Receive;
		receivers[method.single.data_Position_Request] = (s, d) => invite.Data__Position__Request__Receive(s);
		receivers[method.single.data_Background_Request] = (s, d) => invite.Data__Background__Request__Receive(s);
		receivers[method.single.data_Period_Request] = (s, d) => invite.Data__Period__Request__Receive(s);
		receivers[method.single.data_Weather_Request] = (s, d) => invite.Data__Weather__Request__Receive(s);
		receivers[method.single.data_Dressing_Send] = invite.Data__Dressing__Receive;
		receivers[method.single.data_World_Start] = (s, d) => invite.Data__World__Start__Receive(s);
		receivers[method.single.init_Complete] = (s, d) => invite.Single__Init_Complete__Receive(s);

		// Host -> joining player.
		receivers[method.server.single.invite_Pass] = (s, d) => select_Room.Invite_Pass__Receive(d);
		receivers[method.server.single.invite_Reject] = (s, d) => select_Room.Invite_Rejected__Receive(d);
		receivers[method.server.single.data_World_Size_Send] = (s, d) => select_Room.Data__World_Size__Receive(d);
		receivers[method.server.single.data_Position_Send] = (s, d) => select_Room.Data__Position__Receive(d);
		receivers[method.server.single.data_Background_Send] = (s, d) => select_Room.Data__Background__Receive(d);
		receivers[method.server.single.data_Period_Send] = (s, d) => select_Room.Data__Period__Receive(d);
		receivers[method.server.single.data_Weather_Send] = (s, d) => select_Room.Data__Weather__Receive(d);
		receivers[method.server.single.data_World_Start] = (s, d) => select_Room.Data__World__Start__Receive(d);
		receivers[method.server.single.data_World_Send] = (s, d) => select_Room.Data__World__Receive(d);

		// Host -> clients.
		receivers[method.server.client.connect.start_Game] = (s, d) => multi.client.World__Start_Game__Receive(d);
		receivers[method.server.client.connect.kick] = (s, d) => multi.client.World__Kick__Receive(d);
		receivers[method.server.client.connect.joining.start] = (s, d) => multi.client.World__Client_Joining_Start__Receive(d);
		receivers[method.server.client.connect.joining.end] = (s, d) => multi.client.World__Client_Joining_End__Receive(d);
		receivers[method.server.client.guest.add] = (s, d) => client.Guest__Add__Receive(d);
		receivers[method.server.client.guest.remove] = (s, d) => client.Guest__Remove__Receive(d);
		receivers[method.server.client.guest.profile.main] = (s, d) => client.Guest__Profile__Receive(d);
		receivers[method.server.client.tile.replace] = (s, d) => client.Tile__Replace__Receive(d);
		receivers[method.server.client.tile.add] = (s, d) => client.Tile__Add__Receive(d);
		receivers[method.server.client.tile.remove] = (s, d) => client.Tile__Remove__Receive(d);
		receivers[method.server.client.tile.clear] = (s, d) => client.Tile__Clear__Receive(d);
		receivers[method.server.client.tile.trigger_Origin] = (s, d) => client.Tile__Trigger_Origin__Receive(d);
		receivers[method.server.client.objects.add] = (s, d) => client.Objects__Add__Receive(d);
		receivers[method.server.client.objects.remove] = (s, d) => client.Objects__Remove__Receive(d);
		receivers[method.server.client.background.change] = (s, d) => client.Background__Change__Receive(d);
		receivers[method.server.client.period.change] = (s, d) => client.Period__Change__Receive(d);
		receivers[method.server.client.weather.change] = (s, d) => client.Weather__Change__Receive(d);
		receivers[method.server.client.explosion.camera_Shake] = (s, d) => client.Explosion__Camera_Shake__Receive(d);
		receivers[method.server.client.explosion.player] = (s, d) => client.Explosion__Player__Receive(d);

		// Client -> host.
		receivers[method.client.guest.profile.request] = server.Guest__Profile__Request__Receive;
		receivers[method.client.tile.replace.request] = (s, d) => server.Tile__Replace__Request__Receive(d);
		receivers[method.client.tile.add.request] = (s, d) => server.Tile__Add__Request__Receive(d);
		receivers[method.client.tile.remove.request] = (s, d) => server.Tile__Remove__Request__Receive(d);
		receivers[method.client.tile.clear.request] = (s, d) => server.Tile__Clear__Request__Receive(d);
		receivers[method.client.tile.trigger_Origin.request] = (s, d) => server.Tile__Trigger_Origin__Request__Receive(d);
		receivers[method.client.objects.add.request] = (s, d) => server.Objects__Add__Request__Receive(d);
		receivers[method.client.objects.remove.request] = (s, d) => server.Objects__Remove__Request__Receive(d);
		receivers[method.client.explosion.range.request] = (s, d) => server.Explosion__Range__Request__Receive(d);

		// Anyone -> everyone.
		receivers[method.common.guest.profile.name] = common.Guest__Profile__Name__Receive;
		receivers[method.common.guest.profile.gender] = common.Guest__Profile__Gender__Receive;
		receivers[method.common.guest.profile.birthday.day] = common.Guest__Profile__Birthday__Day__Receive;
		receivers[method.common.guest.profile.birthday.month] = common.Guest__Profile__Birthday__Month__Receive;
		receivers[method.common.guest.profile.birthday.year] = common.Guest__Profile__Birthday__Year__Receive;
		receivers[method.common.guest.position.x] = common.Guest__Position_X__Receive;
		receivers[method.common.guest.position.y] = common.Guest__Position_Y__Receive;
		receivers[method.common.guest.direction] = common.Guest__Direction__Receive;
		receivers[method.common.guest.speed.x] = common.Guest__Speed_X__Receive;
		receivers[method.common.guest.speed.y] = common.Guest__Speed_Y__Receive;
		receivers[method.common.guest.root.position_Y] = common.Guest__Root__Position_Y__Receive;
		receivers[method.common.guest.root.angle] = common.Guest__Root__Angle__Receive;
		receivers[method.common.guest.state] = common.Guest__State__Receive;
		receivers[method.common.guest.dressing.change] = (s, d) => common.Dressing__Change__Receive(d);

		receivers[method.common.tile._lock] = (s, d) => common.Tile__Lock__Receive(d);
		receivers[method.common.tile.toggle_State] = (s, d) => common.Tile__Toggle_State__Receive(d);
		receivers[method.common.tile.state_Step] = (s, d) => common.Tile__State__Step__Receive(d);
		receivers[method.common.tile.state_Swing_Leave_Jump] = (s, d) => common.Tile__State__Swing_Leave_Jump__Receive(d);
		receivers[method.common.tile.state_Drum_Kit] = (s, d) => common.Tile__State__Drum_Kit__Receive(d);

		receivers[method.common.objects.@add.gacha_Ball] = (s, d) => common.Objects__Add__Gacha_Ball__Receive(d);
		receivers[method.common.objects.@add.bullet] = (s, d) => common.Objects__Add__Bullet__Receive(d);
		receivers[method.common.objects.pick_Up] = common.Objects__Pick_Up__Receive;
		receivers[method.common.objects.pick_Down] = common.Objects__Pick_Down__Receive;
		receivers[method.common.objects.throw_] = common.Objects__Throw__Receive;
		receivers[method.common.objects.ride] = common.Objects__Ride__Receive;
		receivers[method.common.objects.ride_Out_Idle] = common.Objects__Ride_Out__Idle__Receive;
		receivers[method.common.objects.ride_Out_Move] = common.Objects__Ride_Out__Move__Receive;
		receivers[method.common.objects.bicycle_Light_Step] = (s, d) => common.Objects__Bicycle__Light__Step__Receive(d);
		receivers[method.common.objects.motorcycle_Light_Step] = (s, d) => common.Objects__Motorcycle__Light__Step__Receive(d);
		receivers[method.common.objects.bounce] = (s, d) => common.Objects__Bounce__Receive(d);

		receivers[method.common.stun] = (s, d) => common.Stun__Receive(d);
		receivers[method.common.shy] = (s, d) => common.Shy__Receive(d);
		receivers[method.common.umberlla_Together] = (s, d) => common.Umberlla__Together__Receive(d);
		receivers[method.common.sit_Front_Drink_Ready_Side] = (s, d) => common.Sit__Front__Drink__Ready__Side__Receive(d);
		receivers[method.common.swing_Speed] = common.Swing__Speed__Receive;
		// The bell and horn handlers take only the sender. Any data is dropped.
		receivers[method.common.bicycle_Bell] = (s, d) => common.Bicycle__Bell__Receive(s);
		receivers[method.common.motorcycle_Horn_Play] = (s, d) => common.Motorcycle__Horn__Play__Receive(s);
		receivers[method.common.motorcycle_Horn_Stop] = (s, d) => common.Motorcycle__Horn__Stop__Receive(s);
		receivers[method.common.car_Horn_Play] = (s, d) => common.Car__Horn__Play__Receive(s);
		receivers[method.common.car_Horn_Stop] = (s, d) => common.Car__Horn__Stop__Receive(s);

		receivers[method.common.crocodile_Dentist.ready.request] = common.Crocodile_Dentist__Ready__Request__Receive;
		receivers[method.common.crocodile_Dentist.ready.send__Open] = (s, d) => common.Crocodile_Dentist__Ready__Send__Open__Receive(d);
		receivers[method.common.crocodile_Dentist.state] = (s, d) => common.Crocodile_Dentist__State__Receive(d);
		receivers[method.common.crocodile_Dentist.tooth__Press] = (s, d) => common.Crocodile_Dentist__Tooth__Press__Receive(d);
		receivers[method.common.crocodile_Dentist.to_Close] = (s, d) => common.Crocodile_Dentist__To_Close__Receive(d);

		receivers[method.common.penguin_Trap.ready.request] = common.Penguin_Trap__Ready__Request__Receive;
		receivers[method.common.penguin_Trap.ready.send] = (s, d) => common.Penguin_Trap__Ready__Send__Receive(d);
		receivers[method.common.penguin_Trap.state.start] = (s, d) => common.Penguin_Trap__State__Start__Receive(d);
		receivers[method.common.penguin_Trap.state.end] = (s, d) => common.Penguin_Trap__State__End__Receive(d);
		receivers[method.common.penguin_Trap.ice_Cube.input_Effect] = (s, d) => common.Penguin_Trap__Ice_Cube__Input_Effect__Receive(d);
		receivers[method.common.penguin_Trap.ice_Cube.hit] = (s, d) => common.Penguin_Trap__Ice_Cube__Hit__Receive(d);
		receivers[method.common.penguin_Trap.ice_Cube.drop] = (s, d) => common.Penguin_Trap__Ice_Cube__Drop__Receive(d);
		receivers[method.common.penguin_Trap.wheel.rotate] = (s, d) => common.Penguin_Trap__Wheel__Rotate__Receive(d);
		receivers[method.common.penguin_Trap.wheel.angle] = (s, d) => common.Penguin_Trap__Wheel__Angle__Receive(d);

		receivers[method.common.connect_Four.ready.request] = common.Connect_Four__Ready__Request__Receive;
		receivers[method.common.connect_Four.ready.send] = (s, d) => common.Connect_Four__Ready__Send__Receive(d);
		receivers[method.common.connect_Four.piece.pick] = common.Connect_Four__Piece__Pick__Receive;
		receivers[method.common.connect_Four.piece.keep] = common.Connect_Four__Piece__Keep__Receive;
		receivers[method.common.connect_Four.piece.fall.drop] = common.Connect_Four__Piece__Fall__Drop__Receive;
		receivers[method.common.connect_Four.piece.fall.slot] = common.Connect_Four__Piece__Fall__Slot__Receive;
		receivers[method.common.connect_Four.reset] = (s, d) => common.Connect_Four__Reset__Receive(d);

		receivers[method.common.effect.standard] = (s, d) => common.Effect__Standard__Receive(d);
		receivers[method.common.effect.color_] = (s, d) => common.Effect__Color__Receive(d);
		// A sound played at a position carries its fields joined by '¦'; a bare sound id has none.
		receivers[method.common.sound.play] = (s, d) =>
		{
			// For example, "12¦3¦4¦0" contains the separator and goes to the positioned handler,
			// while "12" goes to the bare one. The check is on the separator character alone.
			if (d.IndexOf('¦') >= 0) common.Sound__Play__Position__Receive(d);
			else common.Sound__Play__Receive(d);
		};
		receivers[method.common.sound.stop] = (s, d) => common.Sound__Stop__Receive(d);
		// The last entry. Like the other method groups it passes the sender and the text on
		// unchanged.
		receivers[method.common.chat.message.text] = common.Chat__Message__Text__Receive;
	}
}
