/// <summary>
/// The ids of the world messages that Network__Multiplayer__World__Transfer sends: single (a
/// player joining, to the host), server.single (the host, to the one joining), server.client (the
/// host, to its clients), client (a client asking the host) and common (anyone, to all). Init
/// numbers them once, all from one counter, so no two messages share an id.
/// </summary>
public class Network__Multiplayer__World__Method : MyBehaviour
{
	/// <summary>
	/// Holds the integer ids that world messages are sent under, grouped by who sends them to whom,
	/// and gives each one a value in Init. Init passes a single counter by reference through
	/// Init__Single, Init__Server, Init__Client and Init__Common, so the value a field gets depends
	/// on every Order call that runs before it. Network__Multiplayer__World__Transfer sends these
	/// ints over Photon, and the receiving peer looks them up in a table keyed on its own copy of
	/// the same fields. Every peer must therefore run the same Init with the same sequence of
	/// calls. Until Init runs, every id keeps the int default of 0.
	/// </summary>
	public _Single single = new _Single();
	public _Server server = new _Server();
	public _Client client = new _Client();
	public _Common common = new _Common();

	/// <summary>
	/// Shape of a client's request to the host. Each use is its own instance, so
	/// client.tile.add.request and client.tile.remove.request are separate fields and Init__Client
	/// numbers them separately.
	/// </summary>
	public class _Request
	{
		public int request;
	}
	/// <summary>
	/// Reused for background, period and weather under server.client and for common.guest.dressing.
	/// Each instance's change field is numbered on its own.
	/// </summary>
	public class _Change
	{
		public int change;
	}
	/// <summary>
	/// A start and end pair, used by server.client.connect.joining and common.penguin_Trap.state.
	/// Init always numbers start before end.
	/// </summary>
	public class _Start_End
	{
		public int start;
		public int end;
	}
	/// <summary>
	/// The request and send pair used by penguin_Trap and connect_Four. crocodile_Dentist declares
	/// its own Ready class, whose second field is send__Open instead of send.
	/// </summary>
	public class _Ready
	{
		public int request;
		public int send;
	}

	/// <summary>
	/// Messages from the player who is joining, handled on the host. Receivers__Init passes both
	/// sender and data for invite_Verify, data_Account_Send and data_Dressing_Send, and only the
	/// sender for the rest.
	/// </summary>
	public class _Single
	{
		public int invite_Verify;
		public int invite_Cancel;
		public int data_Account_Send;
		public int data_Position_Request;
		public int data_Background_Request;
		public int data_Period_Request;
		public int data_Weather_Request;
		public int data_Dressing_Send;
		public int data_World_Start;
		public int init_Complete;
	}

	/// <summary>
	/// The host's messages. Single holds the replies to one joining player during the handshake,
	/// and Client holds the broadcasts to the clients already in the room.
	/// </summary>
	public class _Server
	{
		public Single single = new Single();
		public class Single
		{
			public int invite_Pass;
			public int invite_Reject;
			public int data_World_Size_Send;
			public int data_Position_Send;
			public int data_Background_Send;
			public int data_Period_Send;
			public int data_Weather_Send;
			public int data_World_Start;
			public int data_World_Send;
		}

		public Client client = new Client();
		public class Client
		{
			public Connect connect = new Connect();
			public class Connect
			{
				public int start_Game;
				public int kick;
				public _Start_End joining = new _Start_End();
			}
			public Guest guest = new Guest();
			public class Guest
			{
				public int add;
				public int remove;
				public Profile profile = new Profile();
				public class Profile
				{
					public int main;
				}
			}
			public Tile tile = new Tile();
			public class Tile
			{
				public int replace;
				public int add;
				public int remove;
				public int clear;
				public int trigger_Origin;
			}
			public Objects objects = new Objects();
			public class Objects
			{
				public int add;
				public int remove;
			}
			public _Change background = new _Change();
			public _Change period = new _Change();
			public _Change weather = new _Change();
			public Explosion explosion = new Explosion();
			public class Explosion
			{
				public int camera_Shake;
				public int player;
			}
		}
	}

	/// <summary>
	/// Every id here is the request field of a _Request instance. Each one reaches a handler on the
	/// host's server transfer.
	/// </summary>
	public class _Client
	{
		public Guest guest = new Guest();
		public class Guest
		{
			public _Request profile = new _Request();
		}
		public Tile tile = new Tile();
		public class Tile
		{
			public _Request replace = new _Request();
			public _Request add = new _Request();
			public _Request remove = new _Request();
			public _Request clear = new _Request();
			public _Request trigger_Origin = new _Request();
		}
		public Objects objects = new Objects();
		public class Objects
		{
			public _Request add = new _Request();
			public _Request remove = new _Request();
		}
		public Explosion explosion = new Explosion();
		public class Explosion
		{
			public _Request range = new _Request();
		}
	}

	/// <summary>
	/// Messages any player sends to all the others. Most fields hold a bare int, and the nested
	/// classes only group them.
	/// </summary>
	public class _Common
	{
		public Guest guest = new Guest();
		public class Guest
		{
			public Profile profile = new Profile();
			public class Profile
			{
				public int name;
				public int gender;
				public Birthday birthday = new Birthday();
				public class Birthday
				{
					public int day;
					public int month;
					public int year;
				}
			}
			public Axis position = new Axis();
			public int direction;
			public Axis speed = new Axis();
			public class Axis
			{
				public int x;
				public int y;
			}
			public Root root = new Root();
			public class Root
			{
				public int position_Y;
				public int angle;
			}
			public int state;
			public _Change dressing = new _Change();
		}

		public Tile tile = new Tile();
		public class Tile
		{
			public int _lock;
			public int toggle_State;
			public int state_Step;
			public int state_Swing_Leave_Jump;
			public int state_Drum_Kit;
		}

		public Objects objects = new Objects();
		public class Objects
		{
			public Add @add = new Add();
			public class Add
			{
				public int gacha_Ball;
				public int bullet;
			}
			public int pick_Up;
			public int pick_Down;
			/// <summary>
			/// The trailing underscore is needed because throw is a C# keyword.
			/// </summary>
			public int throw_;
			public int ride;
			public int ride_Out_Idle;
			public int ride_Out_Move;
			public int bicycle_Light_Step;
			public int motorcycle_Light_Step;
			public int bounce;
		}

		public int stun;
		public int shy;
		public int umberlla_Together;
		public int sit_Front_Drink_Ready_Side;
		public int swing_Speed;
		public int bicycle_Bell;
		public int motorcycle_Horn_Play;
		public int motorcycle_Horn_Stop;
		public int car_Horn_Play;
		public int car_Horn_Stop;

		public Crocodile_Dentist crocodile_Dentist = new Crocodile_Dentist();
		public class Crocodile_Dentist
		{
			public Ready ready = new Ready();
			public class Ready
			{
				public int request;
				public int send__Open;
			}
			public int state;
			public int tooth__Press;
			public int to_Close;
		}

		public Penguin_Trap penguin_Trap = new Penguin_Trap();
		public class Penguin_Trap
		{
			public _Ready ready = new _Ready();
			public _Start_End state = new _Start_End();
			public Ice_Cube ice_Cube = new Ice_Cube();
			public class Ice_Cube
			{
				public int input_Effect;
				public int hit;
				public int drop;
			}
			public Wheel wheel = new Wheel();
			public class Wheel
			{
				public int rotate;
				public int angle;
			}
		}

		public Connect_Four connect_Four = new Connect_Four();
		public class Connect_Four
		{
			public _Ready ready = new _Ready();
			public Piece piece = new Piece();
			public class Piece
			{
				public int pick;
				public int keep;
				public Fall fall = new Fall();
				public class Fall
				{
					public int drop;
					public int slot;
				}
			}
			public int reset;
		}

		public Effect effect = new Effect();
		public class Effect
		{
			public int standard;
			public int color_;
		}

		public Sound sound = new Sound();
		public class Sound
		{
			/// <summary>
			/// Carries both a bare sound id and a sound played at a position ("id¦x¦y¦offset").
			/// </summary>
			public int play;
			public int stop;
		}

		public Chat chat = new Chat();
		public class Chat
		{
			public Message message = new Message();
			public class Message
			{
				public int text;
			}
		}
	}

	/// <summary>
	/// Starts the shared counter at -1 and runs the four groups in a fixed order. Adding, removing
	/// or moving an Order call can change the ids of every call after it. Peers that run different
	/// lists would then read the same id as different messages.
	/// </summary>
	public void Init()
	{
		int id = -1;
		Init__Single(ref id);
		Init__Server(ref id);
		Init__Client(ref id);
		Init__Common(ref id);
	}

	/// <summary>
	/// Runs first, so its ten ids come before those of every other group.
	/// </summary>
	void Init__Single(ref int Id)
	{
		Order(ref Id, ref single.invite_Verify);
		Order(ref Id, ref single.invite_Cancel);
		Order(ref Id, ref single.data_Account_Send);
		Order(ref Id, ref single.data_Position_Request);
		Order(ref Id, ref single.data_Background_Request);
		Order(ref Id, ref single.data_Period_Request);
		Order(ref Id, ref single.data_Weather_Request);
		Order(ref Id, ref single.data_Dressing_Send);
		Order(ref Id, ref single.data_World_Start);
		Order(ref Id, ref single.init_Complete);
	}

	/// <summary>
	/// The nine single replies go before the client broadcasts. The ids follow the order of these
	/// calls, not the order in which the fields are declared.
	/// </summary>
	void Init__Server(ref int Id)
	{
		Order(ref Id, ref server.single.invite_Pass);
		Order(ref Id, ref server.single.invite_Reject);
		Order(ref Id, ref server.single.data_World_Size_Send);
		Order(ref Id, ref server.single.data_Position_Send);
		Order(ref Id, ref server.single.data_Background_Send);
		Order(ref Id, ref server.single.data_Period_Send);
		Order(ref Id, ref server.single.data_Weather_Send);
		Order(ref Id, ref server.single.data_World_Start);
		Order(ref Id, ref server.single.data_World_Send);

		// joining.start and joining.end are numbered here as two separate ids, even though they
		// share one _Start_End instance.
		Order(ref Id, ref server.client.connect.start_Game);
		Order(ref Id, ref server.client.connect.kick);
		Order(ref Id, ref server.client.connect.joining.start);
		Order(ref Id, ref server.client.connect.joining.end);
		Order(ref Id, ref server.client.guest.add);
		Order(ref Id, ref server.client.guest.remove);
		Order(ref Id, ref server.client.guest.profile.main);
		Order(ref Id, ref server.client.tile.replace);
		Order(ref Id, ref server.client.tile.add);
		Order(ref Id, ref server.client.tile.remove);
		Order(ref Id, ref server.client.tile.clear);
		Order(ref Id, ref server.client.tile.trigger_Origin);
		Order(ref Id, ref server.client.objects.add);
		Order(ref Id, ref server.client.objects.remove);
		Order(ref Id, ref server.client.background.change);
		Order(ref Id, ref server.client.period.change);
		Order(ref Id, ref server.client.weather.change);
		Order(ref Id, ref server.client.explosion.camera_Shake);
		Order(ref Id, ref server.client.explosion.player);
	}

	/// <summary>
	/// Numbers only the request field inside each _Request. The wrapper objects themselves hold no
	/// id.
	/// </summary>
	void Init__Client(ref int Id)
	{
		Order(ref Id, ref client.guest.profile.request);
		Order(ref Id, ref client.tile.replace.request);
		Order(ref Id, ref client.tile.add.request);
		Order(ref Id, ref client.tile.remove.request);
		Order(ref Id, ref client.tile.clear.request);
		Order(ref Id, ref client.tile.trigger_Origin.request);
		Order(ref Id, ref client.objects.add.request);
		Order(ref Id, ref client.objects.remove.request);
		Order(ref Id, ref client.explosion.range.request);
	}

	/// <summary>
	/// The largest group. It covers movement, tiles, objects, vehicles, the three table games,
	/// effects, sound and chat.
	/// </summary>
	void Init__Common(ref int Id)
	{
		Order(ref Id, ref common.guest.profile.name);
		Order(ref Id, ref common.guest.profile.gender);
		Order(ref Id, ref common.guest.profile.birthday.day);
		Order(ref Id, ref common.guest.profile.birthday.month);
		Order(ref Id, ref common.guest.profile.birthday.year);
		Order(ref Id, ref common.guest.position.x);
		Order(ref Id, ref common.guest.position.y);
		Order(ref Id, ref common.guest.direction);
		Order(ref Id, ref common.guest.speed.x);
		Order(ref Id, ref common.guest.speed.y);
		Order(ref Id, ref common.guest.root.position_Y);
		Order(ref Id, ref common.guest.root.angle);
		Order(ref Id, ref common.guest.state);
		Order(ref Id, ref common.guest.dressing.change);

		Order(ref Id, ref common.tile._lock);
		Order(ref Id, ref common.tile.toggle_State);
		Order(ref Id, ref common.tile.state_Step);
		Order(ref Id, ref common.tile.state_Swing_Leave_Jump);
		Order(ref Id, ref common.tile.state_Drum_Kit);

		Order(ref Id, ref common.objects.@add.gacha_Ball);
		Order(ref Id, ref common.objects.@add.bullet);
		Order(ref Id, ref common.objects.pick_Up);
		Order(ref Id, ref common.objects.pick_Down);
		Order(ref Id, ref common.objects.throw_);
		Order(ref Id, ref common.objects.ride);
		Order(ref Id, ref common.objects.ride_Out_Idle);
		Order(ref Id, ref common.objects.ride_Out_Move);
		Order(ref Id, ref common.objects.bicycle_Light_Step);
		Order(ref Id, ref common.objects.motorcycle_Light_Step);
		Order(ref Id, ref common.objects.bounce);

		Order(ref Id, ref common.stun);
		Order(ref Id, ref common.shy);
		Order(ref Id, ref common.umberlla_Together);
		Order(ref Id, ref common.sit_Front_Drink_Ready_Side);
		Order(ref Id, ref common.swing_Speed);
		Order(ref Id, ref common.bicycle_Bell);
		Order(ref Id, ref common.motorcycle_Horn_Play);
		Order(ref Id, ref common.motorcycle_Horn_Stop);
		Order(ref Id, ref common.car_Horn_Play);
		Order(ref Id, ref common.car_Horn_Stop);

		Order(ref Id, ref common.crocodile_Dentist.ready.request);
		Order(ref Id, ref common.crocodile_Dentist.ready.send__Open);
		Order(ref Id, ref common.crocodile_Dentist.state);
		Order(ref Id, ref common.crocodile_Dentist.tooth__Press);
		Order(ref Id, ref common.crocodile_Dentist.to_Close);

		Order(ref Id, ref common.penguin_Trap.ready.request);
		Order(ref Id, ref common.penguin_Trap.ready.send);
		Order(ref Id, ref common.penguin_Trap.state.start);
		Order(ref Id, ref common.penguin_Trap.state.end);
		Order(ref Id, ref common.penguin_Trap.ice_Cube.input_Effect);
		Order(ref Id, ref common.penguin_Trap.ice_Cube.hit);
		Order(ref Id, ref common.penguin_Trap.ice_Cube.drop);
		Order(ref Id, ref common.penguin_Trap.wheel.rotate);
		Order(ref Id, ref common.penguin_Trap.wheel.angle);

		Order(ref Id, ref common.connect_Four.ready.request);
		Order(ref Id, ref common.connect_Four.ready.send);
		Order(ref Id, ref common.connect_Four.piece.pick);
		Order(ref Id, ref common.connect_Four.piece.keep);
		Order(ref Id, ref common.connect_Four.piece.fall.drop);
		Order(ref Id, ref common.connect_Four.piece.fall.slot);
		Order(ref Id, ref common.connect_Four.reset);

		Order(ref Id, ref common.effect.standard);
		Order(ref Id, ref common.effect.color_);
		// sound.play is a single id for two kinds of payload. Receivers__Init tells them apart by
		// the content of the data.
		Order(ref Id, ref common.sound.play);
		Order(ref Id, ref common.sound.stop);
		// The last Order call. A new id appended after this line leaves every earlier id
		// unchanged.
		Order(ref Id, ref common.chat.message.text);
	}
}
