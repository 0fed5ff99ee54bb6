using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat of a room: a panel listing the messages of this session (text and voice), an input
/// field and a send button, and a voice button that records a message from the microphone. Texts
/// go to the others as common.chat.message.text; a message received also shows in the gameplay
/// overlay (ui.chat). Only the messages in the display window (_message.display._id.min..max) have
/// a bubble on the panel; dragging the message area scrolls the window.
/// </summary>
public class Network__Multiplayer__Chat : MyBehaviour
{
	public Manager mag;

	public GameObject prefab;
	GameObject obj;
	[NonSerialized] public Network__Multiplayer__Chat__Prefab cls;
	public GameObject message_Prefab;

	public AudioSource audio_Source;

	[NonSerialized] public List<Message> messages = new List<Message>();
	public class Message
	{
		public int sender;
		public string name;
		public int gender;
		public bool is_Logined;
		public string text;
		public bool is_Voice;
		public float[] sample;
		public string second;
		public string time;
		public GameObject obj;
		public Network__Multiplayer__Chat__Message__Prefab cls;
	}

	public _Message _message = new _Message();
	public class _Message
	{
		public readonly int max = 100;
		public Display display = new Display();
		public class Display
		{
			public readonly int number = 5;
			public readonly float height = 22f;
			public readonly float position_X = 30f;
			/// <summary>
			/// Messages scrolled back from the newest.
			/// </summary>
			public int scroll;
			public _Id _id = new _Id();
			public class _Id
			{
				public int min;
				public int max;
			}
		}
		public Input input = new Input();
		public class Input
		{
			public bool active;
			public float position_Y;
			public int scroll;
		}
		public Sender sender = new Sender();
		public class Sender
		{
			public int self;
			public int other;
		}
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string no_Message = "NO MESSAGE";
		public string input_Field = "INPUT MESSAGE";
		public string voice_Message = "VOICE MESSAGE";
		public Time_Start time_Start = new Time_Start();
		public class Time_Start
		{
			public string message = "00:";
		}
	}

	public _Voice _voice = new _Voice();
	public class _Voice
	{
		public Record record = new Record();
		public class Record
		{
			public int device;
			public bool active;
			public int position;
			public float[] sample = new float[0];
			public float timer;
			public float time_Limit = 10f;
			public readonly int frequency = 8000;
			public AudioClip clip;
		}
	}

	public void Init()
	{
		int id = -1;
		Order(ref id, ref _message.sender.self);
		Order(ref id, ref _message.sender.other);

		Clear();
	}

	/// <summary>
	/// Forgets the session's messages (a room starts or ends).
	/// </summary>
	public void Clear()
	{
		for (int i = 0; i < messages.Count; i++)
		{
			Message__Destroy(messages[i]);
		}
		messages.Clear();
		Zero(ref _message.display.scroll);
		False(ref _message.input.active);
		if (cls != null)
		{
			Refresh();
		}
	}

	#region Panel
	public void _Start()
	{
		mag.ui.message.Disable(_State.network.multiplayer.common.chat, true);
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.chat);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);

		if (mag.ui.menu.Term__Instantiate(ref obj, prefab, "Multiplayer__Chat"))
		{
			cls = obj.GetComponent<Network__Multiplayer__Chat__Prefab>();
			cls.Init();
		}
		Language_Set(cls.input_Field__Text__Objs, ref cls.input_Field__Text__Labels, _text.input_Field);
		Zero(ref _message.display.scroll);
		Refresh();

		mag.sound.Tap();
	}

	public void Close()
	{
		Voice__Record__Stop();
		for (int i = 0; i < messages.Count; i++)
		{
			Message__Destroy(messages[i]);
		}
		if (obj != null)
		{
			Destroy(cls);
			Destroy(obj);
		}
		cls = null;
		mag.ui.menu.Close();
		mag.sound.Tap();
	}

	/// <summary>
	/// True while the panel is open and shows messages, so that min..max index live bubbles.
	/// </summary>
	public bool Term__Message__Display__Refresh()
	{
		if (cls != null && messages.Count > 0)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Shows the window of messages that ends `scroll` messages before the newest, newest at the
	/// bottom; the others lose their bubbles.
	/// </summary>
	void Refresh()
	{
		if (cls == null) return;

		Active(cls.no_Message__Root, messages.Count <= 0);
		Language_Set(cls.no_Message__Text__Objs, ref cls.no_Message__Text__Labels, _text.no_Message);
		if (messages.Count <= 0) return;

		int scroll_Max = Math.Max(0, messages.Count - _message.display.number);
		Set(ref _message.display.scroll, Math.Min(Math.Max(_message.display.scroll, 0), scroll_Max));
		Set(ref _message.display._id.max, messages.Count - 1 - _message.display.scroll);
		Set(ref _message.display._id.min, Math.Max(0, _message.display._id.max - _message.display.number + 1));

		int direction = Global.layout.direction;
		for (int i = 0; i < messages.Count; i++)
		{
			if (i < _message.display._id.min || i > _message.display._id.max)
			{
				Message__Destroy(messages[i]);
				continue;
			}
			Message__Instantiate(messages[i]);
			Message m = messages[i];
			// The sender's own messages sit on the far side, the others' on the near side.
			float x = (m.sender == _message.sender.self ? _message.display.position_X : _message.display.position_X.Opposite()) * direction;
			PosSetX(m.obj, x);
			PosSetY(m.obj, (_message.display._id.max - i) * _message.display.height);
			Label_Text(ref m.cls.content__Name__Label, m.name);
			Active(m.cls.content__Text__Standard__Root, !m.is_Voice);
			Active(m.cls.content__Text__Voice__Root, m.is_Voice);
			if (m.is_Voice)
			{
				Label_Text(ref m.cls.content__Text__Voice__Text__Label, _text.voice_Message + str_Spacebar + _text.time_Start.message + m.second);
			}
			else
			{
				Label_Text(ref m.cls.content__Text__Standard__Text__Label, m.text);
			}
			Label_Text(ref m.cls.content__Date__Text__Label, m.time);
		}
	}

	void Message__Instantiate(Message Message_)
	{
		if (Message_.obj == null)
		{
			Message_.obj = Instantiate(message_Prefab);
			Message_.obj.name = "Multiplayer__Chat__Message";
			ParentSet(Message_.obj, cls.middle__Pivot);
			Obj_Reset(Message_.obj);
			Message_.cls = Message_.obj.GetComponent<Network__Multiplayer__Chat__Message__Prefab>();
		}
	}

	void Message__Destroy(Message Message_)
	{
		if (Message_.obj != null)
		{
			Destroy(Message_.cls);
			Destroy(Message_.obj);
		}
		Message_.obj = null;
		Message_.cls = null;
	}

	/// <summary>
	/// Adds a message at the end; past the limit the oldest goes.
	/// </summary>
	void Message__Add(Message Message_)
	{
		Set(ref Message_.time, DateTime.Now.ToString("HH:mm"));
		messages.Add(Message_);
		if (messages.Count > _message.max)
		{
			Message__Destroy(messages[0]);
			messages.RemoveAt(0);
		}
		Refresh();
	}
	#endregion

	#region Scroll
	public void Message__Pivot__Input__Began(float Y)
	{
		True(ref _message.input.active);
		Set(ref _message.input.position_Y, Y);
		Set(ref _message.input.scroll, _message.display.scroll);
	}

	/// <summary>
	/// Dragging up shows older messages, one for each bubble's height.
	/// </summary>
	public void Message__Pivot__Input__Stationary(float Y)
	{
		int scroll = _message.input.scroll + (int)((Y - _message.input.position_Y) / _message.display.height);
		if (scroll != _message.display.scroll)
		{
			Set(ref _message.display.scroll, scroll);
			Refresh();
		}
	}
	#endregion

	#region Text
	public void Input__Input_Field()
	{
		mag.ui.Keyboard__Open(_State.network.multiplayer.common.chat, TouchScreenKeyboardType.Default, string.Empty);
		mag.sound.Tap();
	}

	/// <summary>
	/// Sends what was typed in the keyboard: it shows as the player's own message and goes to the
	/// others in the room.
	/// </summary>
	public void Input__Send()
	{
		if (mag.ui.keyboard != null && mag.ui.keyboard.done && mag.ui.Term__Keyboard__Inputted())
		{
			string text = mag.ui.keyboard.text;
			mag.ui.keyboard = null;

			Message message = new Message();
			Set(ref message.sender, _message.sender.self);
			Set(ref message.name, Global.account.user_Name);
			Set(ref message.gender, Global.account.gender);
			Set(ref message.is_Logined, Global.account.is_Logined);
			Set(ref message.text, text);
			Set(ref _message.display.scroll, 0);
			Message__Add(message);

			if (mag.guest.Term_Have_Guest())
			{
				mag.multi.world.transfer.Send(mag.multi.world.method.common.chat.message.text, text);
			}
		}
		mag.sound.Tap();
	}

	/// <summary>
	/// A text from another player in the room, named by their Photon name (Sender).
	/// </summary>
	public void Message__Receive__Text(string Sender, string Text)
	{
		Message message = new Message();
		Set(ref message.sender, _message.sender.other);
		Set(ref message.text, Text);
		Message__Sender__Set(message, Sender);
		Message__Add(message);

		mag.ui.chat.Add(message.name, message.gender, Text);
	}

	void Message__Sender__Set(Message Message_, string Sender)
	{
		int guest = 0;
		if (mag.guest.Term_Have_Guest(ref guest, Sender))
		{
			Set(ref Message_.name, mag.guest.guests[guest].account.user_Name);
			Set(ref Message_.gender, mag.guest.guests[guest].account.gender);
			Set(ref Message_.is_Logined, mag.guest.guests[guest].account.is_Logined);
		}
		else
		{
			Set(ref Message_.name, Sender);
		}
	}
	#endregion

	#region Voice
	/// <summary>
	/// The voice button: a first touch starts recording, the next one sends what was recorded.
	/// </summary>
	public void Input__Voice__Began()
	{
		if (_voice.record.active)
		{
			Voice__Record__Stop_And_Send();
		}
		else
		{
			Zero(ref _voice.record.timer);
			Voice__Record__Start();
		}
		mag.sound.Tap();
	}

	/// <summary>
	/// While the button is held the recording runs on, up to its time limit.
	/// </summary>
	public void Input__Voice__Stationary()
	{
		if (_voice.record.active && Term_Timer(ref _voice.record.timer, _voice.record.time_Limit, false))
		{
			Voice__Record__Stop_And_Send();
		}
	}

	public void Message__Voice__Input__Began(int Id)
	{
		Voice__Audio__Stop();
		if (messages[Id].sample != null && messages[Id].sample.Length > 0)
		{
			Voice__Audio__Set(messages[Id].sample);
			audio_Source.Play();
		}
		mag.sound.Tap();
	}

	/// <summary>
	/// Adds a voice message to the list (from this player or, through a table game, another).
	/// </summary>
	public void Message__Add__Voice(int Sender, string Name, int Gender, bool Is_Logined, float[] Sample, string Second)
	{
		Message message = new Message();
		Set(ref message.sender, Sender);
		Set(ref message.name, Sender == _message.sender.self ? Global.account.user_Name : Name);
		Set(ref message.gender, Sender == _message.sender.self ? Global.account.gender : Gender);
		Set(ref message.is_Logined, Sender == _message.sender.self ? Global.account.is_Logined : Is_Logined);
		True(ref message.is_Voice);
		message.sample = Sample;
		Set(ref message.second, Second);
		Message__Add(message);
	}

	/// <summary>
	/// A voice message from another player in the room (Voice__Record__Stop_And_Send).
	/// </summary>
	public void Message__Receive__Voice(string Sender, float[] Sample, string Second)
	{
		Message message = new Message();
		Set(ref message.sender, _message.sender.other);
		Message__Sender__Set(message, Sender);
		True(ref message.is_Voice);
		message.sample = Sample;
		Set(ref message.second, Second);
		Message__Add(message);

		mag.ui.chat.Add(message.name, message.gender, _text.voice_Message + str_Spacebar + str_Spacebar + _text.time_Start.message + Second);
		if (Global.setting.multiplayer.voice_Auto_Play)
		{
			Voice__Audio__Stop();
			if (Sample.Length > 0)
			{
				Voice__Audio__Set(Sample);
				audio_Source.Play();
			}
		}
	}

	/// <summary>
	/// Records from the chosen microphone, if the device has it, for at most time_Limit seconds.
	/// </summary>
	public void Voice__Record__Start()
	{
		Zero(ref _voice.record.position);
		_voice.record.sample = new float[0];
		if (Microphone.devices.Length > _voice.record.device)
		{
			Voice__Audio__Stop();
			_voice.record.clip = Microphone.Start(Microphone.devices[_voice.record.device], false, (int)_voice.record.time_Limit, _voice.record.frequency);
			True(ref _voice.record.active);
		}
	}

	/// <summary>
	/// Ends the recording; position is then the number of samples taken and sample holds them.
	/// </summary>
	public void Voice__Record__Stop()
	{
		if (_voice.record.active)
		{
			False(ref _voice.record.active);
			string device = Microphone.devices[_voice.record.device];
			Set(ref _voice.record.position, Microphone.GetPosition(device));
			Microphone.End(device);
			_voice.record.sample = new float[_voice.record.position];
			if (_voice.record.position > 0)
			{
				_voice.record.clip.GetData(_voice.record.sample, 0);
			}
		}
	}

	/// <summary>
	/// Ends the recording and, if anything was taken, adds it as the player's own message and
	/// sends it to the others in the room.
	/// </summary>
	public void Voice__Record__Stop_And_Send()
	{
		Voice__Record__Stop();
		if (_voice.record.position > 0)
		{
			string second = string.Empty;
			String_Add_Length(ref second, (int)_voice.record.timer, 2, "0");
			Message__Add__Voice(_message.sender.self, string.Empty, 0, false, _voice.record.sample, second);

			if (mag.guest.Term_Have_Guest())
			{
				mag.multi.world.transfer.photonView.RPC("Receive__Voice", PhotonTargets.Others, PhotonNetwork.playerName, _voice.record.sample, second);
			}
		}
	}

	public void Voice__Audio__Set(float[] Sample)
	{
		AudioClip clip = AudioClip.Create("Voice", Sample.Length, 1, _voice.record.frequency, false);
		clip.SetData(Sample, 0);
		audio_Source.clip = clip;
	}

	public void Voice__Audio__Stop()
	{
		audio_Source.Stop();
	}
	#endregion
}
