/*
 * Drives an in-game month calendar: Open spawns the calendar prefab under the gameplay UI root and
 * fills it from today's date, and Close destroys it and turns the gameplay UI back on. Init must
 * run first, because it copies the weekday offset tables and label strings into the arrays that
 * the refresh code indexes. Refresh_Day finds which grid slot holds day 1 using a century, year
 * and month offset sum modulo 7. It then labels every slot and places the today and birthday
 * markers. Input_Page moves the displayed month and redraws, and the Input_ handlers play voice
 * clips chosen by language.
 */
using System;
using UnityEngine;
	
public class UI_Gameplay_Calendar : MyBehaviour
{
	public Manager mag;
	public UI_Gameplay gp;
	public GameObject prefab;
		/// <summary>
		/// The spawned calendar instance. Instantiate only creates a new one while this is null.
		/// </summary>
		private GameObject obj;
		[NonSerialized]
		public UI_Gameplay_Calendar_Prefab cls;
		/// <summary>
		/// Grid index of day 1 in the displayed month, written by Refresh_Day. Input_Day reads the
		/// last value written here to map a tapped slot back to today or the birthday.
		/// </summary>
		private int slot_Start;

	public _Today _today = new _Today();
	public _Display _display = new _Display();
		/// <summary>
		/// Century offsets, indexed by (year / 100) % 4, so the table repeats every 400 years.
		/// </summary>
		private int[] centurys = new int[4];
		/// <summary>
		/// Per-month offsets for the weekday sum, where index 0 is January.
		/// </summary>
		private int[] months = new int[12];
	public _Century _century = new _Century();
	public _Month _month = new _Month();
		private string[] text_Months = new string[12];
		private string[] text_Days = new string[7];
	public _Text _text = new _Text();

		/// <summary>
		/// One-shot: Init_Century and Init_Month set their source holders to null. A second Init
		/// would throw NullReferenceException when it reads _century or _month.
		/// </summary>
		public void Init()
		{
			Init_Century();
			Init_Month();
			Init_Text();
		}
			private void Init_Century()
			{
				Set(ref centurys[0], _century._0);
				Set(ref centurys[1], _century._1);
				Set(ref centurys[2], _century._2);
				Set(ref centurys[3], _century._3);

				// The holder is dropped once its values are in centurys, so only the array is read
				// afterwards.
				_century = null;
			}
			private void Init_Month()
			{
				int i = 0;
				Set(ref months[i], _month._1);
				i++;
				Set(ref months[i], _month._2);
				i++;
				Set(ref months[i], _month._3);
				i++;
				Set(ref months[i], _month._4);
				i++;
				Set(ref months[i], _month._5);
				i++;
				Set(ref months[i], _month._6);
				i++;
				Set(ref months[i], _month._7);
				i++;
				Set(ref months[i], _month._8);
				i++;
				Set(ref months[i], _month._9);
				i++;
				Set(ref months[i], _month._10);
				i++;
				Set(ref months[i], _month._11);
				i++;
				Set(ref months[i], _month._12);
				i++;

				_month = null;
			}
		/// <summary>
		/// Unlike the offset tables, _text is kept, so this can run again to recopy the label
		/// strings.
		/// </summary>
		public void Init_Text()
		{
			Init_Text_Month();
			Init_Text_Day();
		}
			private void Init_Text_Month()
			{
				Set(ref text_Months[0], _text.month._1);
				Set(ref text_Months[1], _text.month._2);
				Set(ref text_Months[2], _text.month._3);
				Set(ref text_Months[3], _text.month._4);
				Set(ref text_Months[4], _text.month._5);
				Set(ref text_Months[5], _text.month._6);
				Set(ref text_Months[6], _text.month._7);
				Set(ref text_Months[7], _text.month._8);
				Set(ref text_Months[8], _text.month._9);
				Set(ref text_Months[9], _text.month._10);
				Set(ref text_Months[10], _text.month._11);
				Set(ref text_Months[11], _text.month._12);
			}
			/// <summary>
			/// Index 0 is Sunday, which matches grid column 0 (i % 7 == 0) in Refresh_Day.
			/// </summary>
			private void Init_Text_Day()
			{
				Set(ref text_Days[0], _text.day.sunday);
				Set(ref text_Days[1], _text.day.monday);
				Set(ref text_Days[2], _text.day.tuesday);
				Set(ref text_Days[3], _text.day.wednesday);
				Set(ref text_Days[4], _text.day.thursday);
				Set(ref text_Days[5], _text.day.friday);
				Set(ref text_Days[6], _text.day.saturday);
			}

		public void Open( int Tile_id )
		{
			// Skips the whole sequence when Term__State reports that the calendar state is already
			// active.
			if( mag.main.Term__State( _State.gameplay.calendar ) == false )
			{
				mag.main.State__Set( _State.gameplay.calendar );

				mag.ui.gameplay.Enable( false );
				mag.ui.Color__Menu();

				// Must come before Refresh, because every Refresh_ step reads the widgets through
				// cls.
				Instantiate();
				Refresh( Tile_id );

				mag.sound.Tap();

				// FPS_Slow is used only in single mode. Close calls FPS_Fast unconditionally.
				if( mag.multi.Term_Single_Mode() == true )
					FPS_Slow();
			}
		}
			private void Instantiate()
			{
				if( obj == null )
				{
					obj = Instantiate( prefab ) as GameObject;
					obj.name = "Calendar";

					ParentSet( obj, mag.ui.gameplay.root );
					Obj_Reset( obj );

					// Init on the prefab builds the flat day_Objs grid and the voice tables, which
					// Refresh_Day and the Input_ handlers index.
					cls = obj.GetComponent< UI_Gameplay_Calendar_Prefab >();
					cls.Init();
				}
			}
			public new void _Destory()
			{
				if( obj != null ){
					Destroy( cls );
					Destroy( obj );
				}
			}

		public void Close()
		{
			_Destory();

			mag.ui.message.Disable( _State.gameplay.active, false );
			mag.ui.gameplay.Enable( true );

			FPS_Fast();
		}

		/// <summary>
		/// Both the displayed year and month are reset to today, so each Open starts on the current
		/// month.
		/// </summary>
		private void Refresh( int Tile_id )
		{
			Set( ref _today.year					, DateTime.Today.Year );
			Set( ref _today.month					, DateTime.Today.Month );
			Set( ref _today.day						, DateTime.Today.Day );

			Set( ref _display.year					, _today.year );
			Set( ref _display.month					, _today.month );

			Refresh_Side( Tile_id );
			Refresh_Head();
			Refresh_Top();
			Refresh_Day();
		}
			/// <summary>
			/// Tile ids outside the four listed calendar tiles leave the side sprites white.
			/// </summary>
			private void Refresh_Side( int Tile_id )
			{
				Color refresh_Color = _Palette.white;

				if( Tile_id == _Tile.id.home._object.calendar.month.blue_B )
				{
					Set( ref refresh_Color, _Palette._blue.b._3 );
				}
				else if( Tile_id == _Tile.id.home._object.calendar.month.red )
				{
					Set( ref refresh_Color, _Palette._red._3 );
				}
				else if( Tile_id == _Tile.id.home._object.calendar.month.green_B )
				{
					Set( ref refresh_Color, _Palette._green.b._4 );
				}
				else if( Tile_id == _Tile.id.home._object.calendar.month.pink )
				{
					Set( ref refresh_Color, _Palette._pink.b._2 );
				}

				Sprite_Color_Array( ref cls.side_Sprites, refresh_Color );
			}
			private void Refresh_Head()
			{
				Language_Set_Array( cls.head_Text_Objs, ref cls.head_Text_Labels, text_Days, -1 );
			}
			/// <summary>
			/// Redraws only the month/year header and the day grid. The side colour and weekday
			/// headers do not change when paging.
			/// </summary>
			private void Refresh_Date() // See - Input_Page()
			{
				Refresh_Top();
				Refresh_Day();
			}
				private void Refresh_Top()
				{
					// An out-of-range month falls back to 1 before it is used as text_Months[month
					// - 1], which would otherwise go out of bounds.
					if( Term_Inside_Month( _display.month ) == false )
						Set( ref _display.month, 1 );

					Label_Text( ref cls.month_Number_Label, _display.month.ToString() );
					Language_Set( cls.month_Text_Objs, ref cls.month_Text_Labels, text_Months[ _display.month - 1 ], -1 );

					// A year outside 0..9999 is replaced with the fixed fallback year.
					if( Term_Inside_Year( _display.year ) == false )
						Set( ref _display.year, 2017 );

					Label_Text( ref cls.year_Label, _display.year.ToString() );
				}
				/// <summary>
				/// Worked example for January 2017: century 2017 / 100 = 20, and 20 % 4 = 0 gives
				/// offset 6. The year part is 17, and 17 / 4 = 4. The month offset is 0, and no
				/// leap add is made because 17 % 4 != 0. The sum is (6 + 17 + 4 + 0 + 1) % 7 = 0,
				/// so day 1 sits in slot 0, the Sunday column.
				/// </summary>
				private void Refresh_Day()
				{
					int century_Array_Id = _display.year / 100;
					int century_Number = centurys[ century_Array_Id % centurys.Length ];

					// Only the last two digits go into the sum and the leap test, because the
					// century part is already covered by century_Number.
					int year = _display.year % 100;
					int year_Number = year / 4;
					
					int month_Number = months[ _display.month - 1 ];
					if( _display.month <= 2 && Term_Leap_Year( year ) == true )
						month_Number += 6; // January and February of a leap year start one weekday earlier

					slot_Start = ( century_Number + year + year_Number + month_Number + 1 ) % 7; // 1 = Next Day

					int day_Number = 0;
					Days_Of_Month( ref day_Number, year, _display.month );
					
					// Inclusive last slot of the month. For example, with slot_Start 0 and 31
					// days, the month fills slots 0..30.
					int slot_End = slot_Start + day_Number - 1;

					// The previous month's length is needed to number the leading grey slots. The
					// month is passed through Loop with the bounds 1 and 12.
					int month_Last = _display.month - 1;
					Loop( ref month_Last, 1, 12 );
					int day_Number_Last = 0;
					Days_Of_Month( ref day_Number_Last, year, month_Last );

					for( int i=0; i<cls.day_Objs.Length; i++ )
					{
						int week_Id = i % 7;

						if( Term_Refresh_Day_Inside_Month( i, slot_Start, slot_End ) == true )
						{
							int day_Normal = 1 + ( i - slot_Start );

							Label_Text( ref cls.day_Labels[i], day_Normal.ToString() );

							if( week_Id == 0 )
								Label_Color( ref cls.day_Labels[i], _Palette.red );
							else if( week_Id == 6 )
								Label_Color( ref cls.day_Labels[i], _Palette._blue.b._3 );
							else
								Label_Color( ref cls.day_Labels[i], _Palette._grey._90 );

							Sprite_Color( ref cls.day_Sprites[i], _Palette.white );
						}
						else
						{
							// Leading slot example: with slot_Start 3 and a 30-day previous month,
							// slots 0..2 show 28, 29 and 30. Trailing slot example: with
							// slot_Start 0 and 31 days, slot 31 shows 1 and slot 32 shows 2.
							int day_Another = 0;
							if( i < slot_Start )
								day_Another = 1 + day_Number_Last - ( slot_Start - i );
							else
								day_Another = 1 + i - day_Number - slot_Start;

							Label_Text( ref cls.day_Labels[i], day_Another.ToString() );

							Label_Color( ref cls.day_Labels[i], _Palette._grey._50 );
							Sprite_Color( ref cls.day_Sprites[i], _Palette._grey._30 );
						}
					}

					if( _display.year == _today.year && _display.month == _today.month )
					{
						Active( cls.today_Circle_Obj, true );

						// The bounds check guards day_Objs against a computed index outside the
						// grid.
						int today_Id = slot_Start + ( _today.day - 1);
						if( today_Id >= 0 && today_Id < cls.day_Objs.Length )
						{
							ParentSet( cls.today_Circle_Obj, cls.day_Objs[ today_Id ] );
							Obj_Reset( cls.today_Circle_Obj );
						}
					}
					else
					{
						Active( cls.today_Circle_Obj, false );
					}

					// Only the birthday's day and month are compared, so the icon appears in that
					// month of every displayed year.
					if( Term_Refresh_Day_Check_Birthday() == true && Term_Refresh_Day_Birthday_Month() == true )
					{
						Active( cls.birthday_Icon_Obj, true );

						int birthday_Id = slot_Start + ( Global.account.birthday.day - 1);
						if( birthday_Id >= 0 && birthday_Id < cls.day_Objs.Length )
						{
							ParentSet( cls.birthday_Icon_Obj, cls.day_Objs[ birthday_Id ] );
							Obj_Reset( cls.birthday_Icon_Obj );
							PosSet( cls.birthday_Icon_Obj, cls.birthday_Icon_Offset );
						}
					}
					else
					{
						Active( cls.birthday_Icon_Obj, false );
					}
				}
				private bool Term_Refresh_Day_Inside_Month( int Slot, int Start, int End )
				{
					if( Slot >= Start && Slot <= End )
						return true;

					return false;
				}
				/// <summary>
				/// A zero day or month counts as no birthday set.
				/// </summary>
				private bool Term_Refresh_Day_Check_Birthday()
				{
					if( Global.account.birthday.day == 0 || Global.account.birthday.month == 0 )
						return false;

					return true;
				}
				private bool Term_Refresh_Day_Birthday_Month()
				{
					if( Global.account.birthday.month == _display.month )
						return true;

					return false;
				}

		/// <summary>
		/// Plays the displayed month's name. Any voice setting other than Chinese or Japanese uses
		/// the English clip.
		/// </summary>
		public void Input_Month()
		{
			if( Global.setting.sound.volume.sound > 0 )
			{
				int month_Array_Id = _display.month - 1;

				if( month_Array_Id >= 0 && month_Array_Id < cls.voice_Months.Length )
				{
					if( Term_Voice_Chinese() == true )
					{
						Sound_Play( cls.voice_Months[ _Sound._voice.chinese, month_Array_Id ] );
					}
					else if( Term_Voice_Japanese() == true )
					{
						Sound_Play( cls.voice_Months[ _Sound._voice.japanese, month_Array_Id ] );
					}
					else
					{
						Sound_Play( cls.voice_Months[ _Sound._voice.english, month_Array_Id ] );
					}
				}
			}
		}
		public void Input_Head( int Id )
		{
			if( Global.setting.sound.volume.sound > 0 && Id >= 0 && Id < cls.voice_Days.Length )
			{
				if( Term_Voice_Chinese() == true )
				{
					Sound_Play( cls.voice_Days[ _Sound._voice.chinese, Id ] );
				}
				else if( Term_Voice_Japanese() == true )
				{
					Sound_Play( cls.voice_Days[ _Sound._voice.japanese, Id ] );
				}
				else
				{
					Sound_Play( cls.voice_Days[ _Sound._voice.english, Id ] );
				}
			}
		}
		/// <summary>
		/// When the birthday and today fall on the same tapped slot, the return makes the birthday
		/// clip win and skips the today clip.
		/// </summary>
		public void Input_Day( int Id )
		{
			if( Global.setting.sound.volume.sound > 0 )
			{
				if( Term_Refresh_Day_Check_Birthday() == true && Term_Refresh_Day_Birthday_Month() == true )
				{
					int birthday_Id = slot_Start + ( Global.account.birthday.day - 1);
					if( birthday_Id == Id )
					{
						if( Term_Voice_Chinese() == true )
						{
							Sound_Play( cls.voice_Birthdays[ _Sound._voice.chinese ] );
						}
						else if( Term_Voice_Japanese() == true )
						{
							Sound_Play( cls.voice_Birthdays[ _Sound._voice.japanese ] );
						}
						else
						{
							Sound_Play( cls.voice_Birthdays[ _Sound._voice.english ] );
						}

						return ;
					}
				}

				if( _display.year == _today.year && _display.month == _today.month )
				{
					int today_Id = slot_Start + ( _today.day - 1);
					if( today_Id == Id )
					{
						if( Term_Voice_Chinese() == true )
						{
							Sound_Play( cls.voice_Todays[ _Sound._voice.chinese ] );
						}
						else if( Term_Voice_Japanese() == true )
						{
							Sound_Play( cls.voice_Todays[ _Sound._voice.japanese ] );
						}
						else
						{
							Sound_Play( cls.voice_Todays[ _Sound._voice.english ] );
						}
					}
				}
			}
		}

		/// <summary>
		/// The year changes only when the month steps past 1 or 12. A page that would leave the
		/// years 0..9999 is ignored, so the display stays unchanged.
		/// </summary>
		public void Input_Page( int Toggle ) // Left = -1, Right = +1
		{
			mag.sound.Tap();

			int month = _display.month + Toggle;
			int year = _display.year;

			if( month < 1 ){
				year -= 1;
			}else if( month > 12 ){
				year += 1;
			}
			if( year < 0 || year > 9999 )
				return ;

			Loop( ref month, 1, 12 );
			Set( ref _display.month	, month );

			Set( ref _display.year , year );

			Refresh_Date();
		}
			/// <summary>
			/// A Month outside 1..12 leaves Day untouched. The callers pass 0 in, so such a month
			/// reports 0 days.
			/// </summary>
			private void Days_Of_Month( ref int Day, int Year, int Month ) // Month = 1 ~ 12
			{ // https://www.timeanddate.com/calendar/january/2017

				if( Month == 1 || Month == 3 || Month == 5 || Month == 7 || Month == 8 || Month == 10 || Month == 12 )
				{
					Set( ref Day, 31 );
				}
				else if( Month == 4 || Month == 6 || Month == 9 || Month == 11 )
				{
					Set( ref Day, 30 );
				}
				else if( Month == 2 )
				{
					if( Term_Leap_Year( Year ) == true )
						Set( ref Day, 29 );
					else
						Set( ref Day, 28 );
				}
			}
			private bool Term_Inside_Month( int Month )
			{
				if( Month >= 1 && Month <= 12 )
					return true;

				return false;
			}
			private bool Term_Inside_Year( int Year )
			{
				if( Year >= 0 && Year <= 9999 )
					return true;

				return false;
			}
			/// <summary>
			/// Only divisibility by 4 is tested. Callers pass the two-digit year, so year 00 of
			/// every century counts as leap.
			/// </summary>
			private bool Term_Leap_Year( int Year )
			{
				if( Year % 4 == 0 )
					return true;

				return false;
			}

	public class _Today
	{
		public int year;
		public int month;
		public int day;
	}

	public class _Display
	{
		public int year;
		public int month;
	}

	/// <summary>
	/// Readonly offsets copied into centurys by Init_Century, ordered by (year / 100) % 4.
	/// </summary>
	public class _Century
	{
		public readonly int _0 = 6;
		public readonly int _1 = 4;
		public readonly int _2 = 2;
		public readonly int _3 = 0;
	}

	/// <summary>
	/// Readonly month offsets copied into months by Init_Month, from January (_1) to December
	/// (_12).
	/// </summary>
	public class _Month
	{
		public readonly int _1 = 0;
		public readonly int _2 = 3;
		public readonly int _3 = 3;
		public readonly int _4 = 6;
		public readonly int _5 = 1;
		public readonly int _6 = 4;
		public readonly int _7 = 6;
		public readonly int _8 = 2;
		public readonly int _9 = 5;
		public readonly int _10 = 0;
		public readonly int _11 = 3;
		public readonly int _12 = 5;
	}

	/// <summary>
	/// Default English labels that Init_Text copies into text_Months and text_Days, which are
	/// passed on to the language setters.
	/// </summary>
	public class _Text
	{
		public Month month = new Month();
		public Day day = new Day();

			public class Month
			{
				public string _1 = "JANUARY";
				public string _2 = "FEBRUARY";
				public string _3 = "MARCH";
				public string _4 = "APRIL";
				public string _5 = "MAY";
				public string _6 = "JUNE";
				public string _7 = "JULY";
				public string _8 = "AUGUST";
				public string _9 = "SEPTEMBER";
				public string _10 = "OCTOBER";
				public string _11 = "NOVEMBER";
				public string _12 = "DECEMBER";
			}
			public class Day
			{
				public string sunday = "SUN";
				public string monday = "MON";
				public string tuesday = "TUE";
				public string wednesday = "WED";
				public string thursday = "THU";
				public string friday = "FRI";
				public string saturday = "SAT";
			}
	}
}
