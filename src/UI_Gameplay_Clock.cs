/*
 * Runs a clock overlay during gameplay. Open switches the game state, hides the gameplay UI,
 * creates the clock prefab and calls Setup with the tile id. Close destroys the overlay and
 * restores the UI and frame rate. While open, _Update advances the held time on each one-second
 * step, resynchronises it with the system clock whenever the minute carries, and turns the three
 * hands, using a fractional timer for a smooth sweep. The twelve hour buttons play a clip from the
 * prefab's voice_O_Clocks table in the chosen voice language.
 */
using UnityEngine;

public partial class UI_Gameplay_Clock : MyBehaviour
{
	public Manager mag;
	public UI_Gameplay gp;

	public GameObject prefab;

	private GameObject obj;
	
	[System.NonSerialized]
	public UI_Gameplay_Clock_Prefab cls;
	
	/// <summary>
	/// Passed to Term_Timer_Step with a step of 1, and read by Refresh_Time as the elapsed fraction
	/// of the current second.
	/// </summary>
	[System.NonSerialized]
	private float timer;

	[System.NonSerialized]
	private int type;

	/// <summary>
	/// Held time on a 12-hour dial: hour 0–11, minute and second 0–59, as set by Time_Get and
	/// bounded by the Loop calls in _Update.
	/// </summary>
	public _Time _time = new _Time();
	public class _Time
	{
		public int hour;
		public int minute;
		public int second;
	}

	/// <summary>
	/// Board style ids, ordered circle then square, the same order as the rows the prefab builds in
	/// board_Sprites.
	/// </summary>
	public _Type _type = new _Type();
	public class _Type
	{
		public int circle;
		public int square;
	}

	public _Sprite _sprite = new _Sprite();
	public class _Sprite
	{
		public Border border = new Border();
		public class Border
		{
			public int back;
			public int middle;
			public int front;
		}

		public int board;
	}

	public _Button _button = new _Button();
	public class _Button
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int one;
			public int two;
			public int three;
			public int four;
			public int five;
			public int six;
			public int seven;
			public int eight;
			public int nine;
			public int ten;
			public int eleven;
			public int twelve;
		}
	}

	public void Init()
	{
		Init_Type();
		Init_Sprite();
		Init_Button();
	}
	private void Init_Type()
	{
		// idx starts at -1 and is passed by reference through every Order call, so the sequence of
		// calls decides the values the fields receive; reordering them changes the ids.
		int idx = -1;

		Order(ref idx, ref _type.circle);
		Order(ref idx, ref _type.square);
	}
	private void Init_Sprite()
	{
		int idx = -1;

		Order(ref idx, ref _sprite.border.back);
		Order(ref idx, ref _sprite.border.middle);
		Order(ref idx, ref _sprite.border.front);
		Order(ref idx, ref _sprite.board);
	}
	private void Init_Button()
	{
		// The ids follow the buttons one to twelve and become the column index into the prefab's
		// voice_O_Clocks table in Sound_O_Clock.
		int idx = -1;

		Order(ref idx, ref _button._id.one);
		Order(ref idx, ref _button._id.two);
		Order(ref idx, ref _button._id.three);
		Order(ref idx, ref _button._id.four);
		Order(ref idx, ref _button._id.five);
		Order(ref idx, ref _button._id.six);
		Order(ref idx, ref _button._id.seven);
		Order(ref idx, ref _button._id.eight);
		Order(ref idx, ref _button._id.nine);
		Order(ref idx, ref _button._id.ten);
		Order(ref idx, ref _button._id.eleven);
		Order(ref idx, ref _button._id.twelve);
	}

	public void Open(int Tile_id)
	{
		// Nothing happens if the clock state is already active. Otherwise the state is set first,
		// the gameplay UI is hidden, and the prefab exists before Setup runs.
		if (!mag.main.Term__State(_State.gameplay.clock))
		{
			mag.main.State__Set(_State.gameplay.clock);	
			mag.ui.gameplay.Enable(false);
			mag.ui.Color__Menu();
			Instantiate();
			Setup(Tile_id);
			mag.sound.Tap();

			// The frame rate is lowered only in single-player mode, but Close raises it again
			// regardless.
			if (mag.multi.Term_Single_Mode())
				FPS_Slow();
		}
	}
	private void Instantiate()
	{
		if (Term__ObjInstantiate(ref obj, prefab, mag.ui.gameplay.root, "Clock"))
		{
			cls = obj.GetComponent<UI_Gameplay_Clock_Prefab>();
			cls.Init();
		}
	}

	public void _Destory()
	{
		if (obj != null)
		{
			Destroy(cls);
			Destroy(obj);
		}
	}
	public void Close()	
	{
		_Destory();
		mag.ui.message.Disable(_State.gameplay.active, false);
		mag.ui.gameplay.Enable(true);
		FPS_Fast();
	}

	public void _Update()
	{
		// When Loop on the seconds returns true, the minute is incremented; the same pattern
		// carries minutes into hours with bounds 0–59 and 0–11.
		if (Term_Timer_Step(ref _time.second, ref timer, 1))
		{
			Sound_Clock();

			if (Loop(ref _time.second, 0, 59))
			{
				_time.minute++;

				if (Loop(ref _time.minute, 0, 59))
				{
					Zero(ref _time.minute);
					_time.hour++;

					if (Loop(ref _time.hour, 0, 11))
						Zero(ref _time.hour);
				}
				
				// After any minute carry the held time is replaced with the system time, so
				// frame-timing drift is corrected once a minute.
				Time_Get();
			}
		}

		// Hands are redrawn on every call, not only on a step, so the timer fraction animates them
		// between ticks.
		Refresh_Time();
	}
	private void Time_Get()
	{
		Set(ref _time.hour, System.DateTime.Now.Hour % 12);
		Set(ref _time.minute, System.DateTime.Now.Minute);
		Set(ref _time.second, System.DateTime.Now.Second);
	}
	private void Refresh_Time()
	{
		float angle = 0;

		// Second hand: 6 degrees per second plus 6 times the timer fraction; second 15 with timer
		// 0.5 gives 90 + 3 = 93 degrees before Opposite is applied.
		angle = _time.second * 6;
		angle += 6 * (timer / 1);

		AngleSet(cls.hand_Second_Obj, MyExtension.Opposite(angle));

		// Minute hand: 6 degrees per minute, 0.1 degree per second and 0.1 times the timer
		// fraction; minute 30, second 30, timer 0 gives 180 + 3 = 183.
		angle = _time.minute * 6;
		angle += 6f * (_time.second / 60f);
		angle += 0.1f * (timer / 1);

		AngleSet(cls.hand_Minute_Obj, MyExtension.Opposite(angle));

		// Hour hand: 30 degrees per hour, 0.5 per minute, and 1/120 per second from both the
		// seconds and the timer fraction; 3:30:00 gives 90 + 15 = 105.
		angle = _time.hour * 30;
		angle += 30f * (_time.minute / 60f);
		angle += 0.5f * (_time.second / 60f);
		angle += 0.008333334f * (timer / 1);

		AngleSet(cls.hand_Hour_Obj, MyExtension.Opposite(angle));
	}
	private void Sound_Clock()
	{
		if (Global.setting.sound.volume.sound > 0)
		{
			// Alternates the two tick sounds, the first on even seconds and the second on odd;
			// nothing plays when the sound volume setting is zero.
			if (_time.second % 2 == 0)
				Sound_Play(cls.se_Clock_1, 1);
			else
				Sound_Play(cls.se_Clock_2, 1);
		}
	}

	/// <summary>
	/// One handler per hour button, each forwarding the id that Init_Button assigned to that hour.
	/// </summary>
	public void Input_Button_One() {Sound_O_Clock(_button._id.one);}
	public void Input_Button_Two() {Sound_O_Clock(_button._id.two);}
	public void Input_Button_Three() {Sound_O_Clock(_button._id.three);}
	public void Input_Button_Four() {Sound_O_Clock(_button._id.four);}
	public void Input_Button_Five() {Sound_O_Clock(_button._id.five);}
	public void Input_Button_Six() {Sound_O_Clock(_button._id.six);}
	public void Input_Button_Seven() {Sound_O_Clock(_button._id.seven);}
	public void Input_Button_Eight() {Sound_O_Clock(_button._id.eight);}
	public void Input_Button_Nine() {Sound_O_Clock(_button._id.nine);}
	public void Input_Button_Ten() {Sound_O_Clock(_button._id.ten);}
	public void Input_Button_Eleven() {Sound_O_Clock(_button._id.eleven);}
	public void Input_Button_Twelve() {Sound_O_Clock(_button._id.twelve);}
	private void Sound_O_Clock(int Id)
	{
		// The voice row is chosen by language: Chinese, then Japanese, with English for any other
		// setting. Id picks the hour column, and nothing plays while the volume is zero.
		if (Global.setting.sound.volume.sound > 0)
		{
			if (Term_Voice_Chinese())
				Sound_Play(cls.voice_O_Clocks[_Sound._voice.chinese, Id]);

			else if (Term_Voice_Japanese())
				Sound_Play(cls.voice_O_Clocks[_Sound._voice.japanese, Id]);

			else
				Sound_Play(cls.voice_O_Clocks[_Sound._voice.english, Id]);
		}
	}
}
