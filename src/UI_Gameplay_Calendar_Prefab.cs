/*
 * Holds the calendar prefab's widget and audio references, and builds the runtime lookup
 * structures that the calendar controller indexes. Init flattens six separately assigned rows of
 * day cells into single day_Objs, day_Labels and day_Sprites arrays. It then packs the
 * per-language voice arrays into two-dimensional tables indexed by language and item, applies
 * per-language voice volumes, and places the close button for the layout direction. The flat
 * arrays and voice tables exist only after Init, so the controller calls it right after spawning
 * the prefab.
 */
using System;
using UnityEngine;

public class UI_Gameplay_Calendar_Prefab : MyBehaviour
{
	public GameObject month_Number_Obj;
		public UILabel month_Number_Label;
	public GameObject month_Text_Obj;
		public GameObject[] month_Text_Objs;
		public UILabel[] month_Text_Labels;
	public UILabel year_Label;

	public GameObject[] head_Objs;
		/// <summary>
		/// Filled by Language_Combine in Init from the bitmap and dynamic head arrays.
		/// </summary>
		public GameObject[][] head_Text_Objs;
		public UILabel[][] head_Text_Labels;
		public GameObject[] head_Text_Bitmap_Objs; 
		public UILabel[] head_Text_Bitmap_Labels;
		public GameObject[] head_Text_Dynamic_Objs;
		public UILabel[] head_Text_Dynamic_Labels;

	/// <summary>
	/// Built at runtime by Init, so this is excluded from serialization. Slot index = row * row
	/// length + column.
	/// </summary>
	[NonSerialized]
	public GameObject[] day_Objs;
	[NonSerialized]
	public UILabel[] day_Labels;
	[NonSerialized]
	public UISprite[] day_Sprites;
	public GameObject[] day_Line_1_Objs;
		public UILabel[] day_Line_1_Labels;
		public UISprite[] day_Line_1_Sprites;
	public GameObject[] day_Line_2_Objs;
		public UILabel[] day_Line_2_Labels;
		public UISprite[] day_Line_2_Sprites;
	public GameObject[] day_Line_3_Objs;
		public UILabel[] day_Line_3_Labels;
		public UISprite[] day_Line_3_Sprites;
	public GameObject[] day_Line_4_Objs;
		public UILabel[] day_Line_4_Labels;
		public UISprite[] day_Line_4_Sprites;
	public GameObject[] day_Line_5_Objs;
		public UILabel[] day_Line_5_Labels;
		public UISprite[] day_Line_5_Sprites;
	public GameObject[] day_Line_6_Objs;
		public UILabel[] day_Line_6_Labels;
		public UISprite[] day_Line_6_Sprites;

	public GameObject today_Circle_Obj;
	public GameObject birthday_Icon_Obj;

	public GameObject[] day_Sunday_Objs;
	public GameObject[] day_Monday_Objs;
	public GameObject[] day_Tuesday_Objs;
	public GameObject[] day_Wednesday_Objs;
	public GameObject[] day_Thursday_Objs;
	public GameObject[] day_Friday_Objs;
	public GameObject[] day_Saturday_Objs;

	public GameObject button_Close_Obj;

	public GameObject[] button__Page__Roots;
	public GameObject[] button__Page__Objs;

	public UISprite[] side_Sprites;

	public AudioSource[] voice_Todays;
	public AudioSource[] voice_Birthdays;
	/// <summary>
	/// Indexed as [language, item], where the language index comes from _Sound._voice.
	/// </summary>
	public AudioSource[,] voice_Days;
	public AudioSource[] voice_Chinese_Days;
	public AudioSource[] voice_English_Days;
	public AudioSource[] voice_Japanese_Days;
	public AudioSource[,] voice_Months;
	public AudioSource[] voice_Chinese_Months;
	public AudioSource[] voice_English_Months;
	public AudioSource[] voice_Japanese_Months;

	public readonly float button_Close_Position_X = 92;
	public readonly float button_Page_Position_X = 79;
	public readonly float button_Page_Angle = 90;

	public readonly Vector2 birthday_Icon_Offset = new Vector2( 7, -0.5f );

	public _Layout _layout = new _Layout();

	public void Init()
	{
		Label_Color			( ref month_Number_Label, _Palette._grey._90 );
		Label_Color_Array	( ref month_Text_Labels, _Palette._grey._90 );
		Label_Color			( ref year_Label, _Palette._grey._90 );

		// The bitmap array's length is passed as the count for combining the bitmap and dynamic
		// variants.
		Language_Combine( ref head_Text_Objs, ref head_Text_Labels, ref head_Text_Bitmap_Objs, ref head_Text_Bitmap_Labels, ref head_Text_Dynamic_Objs, ref head_Text_Dynamic_Labels, head_Text_Bitmap_Objs.Length );

		// Every row is assumed to have the first row's length. With 7 cells per row this gives 42
		// slots, enough for a leading partial week plus a 31-day month and the trailing days.
		int day_Total = day_Line_1_Objs.Length * 6;

		day_Objs	= new GameObject[ day_Total ];
		day_Labels	= new UILabel[ day_Total ];
		day_Sprites	= new UISprite[ day_Total ];

		Init_Day_Combine( 0, ref day_Line_1_Objs, ref day_Line_1_Labels, ref day_Line_1_Sprites );
		Init_Day_Combine( 1, ref day_Line_2_Objs, ref day_Line_2_Labels, ref day_Line_2_Sprites );
		Init_Day_Combine( 2, ref day_Line_3_Objs, ref day_Line_3_Labels, ref day_Line_3_Sprites );
		Init_Day_Combine( 3, ref day_Line_4_Objs, ref day_Line_4_Labels, ref day_Line_4_Sprites );
		Init_Day_Combine( 4, ref day_Line_5_Objs, ref day_Line_5_Labels, ref day_Line_5_Sprites );
		Init_Day_Combine( 5, ref day_Line_6_Objs, ref day_Line_6_Labels, ref day_Line_6_Sprites );

		voice_Todays[ _Sound._voice.chinese ].volume = _Sound._volume.voice.chinese;
		voice_Todays[ _Sound._voice.english ].volume = _Sound._volume.voice.english;
		voice_Todays[ _Sound._voice.japanese ].volume = _Sound._volume.voice.japanese;

		voice_Birthdays[ _Sound._voice.chinese ].volume = _Sound._volume.voice.chinese;
		voice_Birthdays[ _Sound._voice.english ].volume = _Sound._volume.voice.english;
		voice_Birthdays[ _Sound._voice.japanese ].volume = _Sound._volume.voice.japanese;


		// The second dimension is sized from the English arrays. The Chinese and Japanese arrays
		// are read at the same indices, so they need at least as many entries.
		voice_Days = new AudioSource[ _Sound._voice.number, voice_English_Days.Length ];
		for( int i=0; i<voice_Days.GetLength( 1 ); i++ )
		{
			voice_Days[ _Sound._voice.chinese, i ]	= voice_Chinese_Days[ i ];
			voice_Days[ _Sound._voice.english, i ]	= voice_English_Days[ i ];
			voice_Days[ _Sound._voice.japanese, i ]	= voice_Japanese_Days[ i ];

			voice_Days[ _Sound._voice.chinese, i ].volume = _Sound._volume.voice.chinese;
			voice_Days[ _Sound._voice.english, i ].volume = _Sound._volume.voice.english;
			voice_Days[ _Sound._voice.japanese, i ].volume = _Sound._volume.voice.japanese;
		}

		voice_Months = new AudioSource[ _Sound._voice.number, voice_English_Months.Length ];
		for( int i=0; i<voice_Months.GetLength( 1 ); i++ )
		{
			voice_Months[ _Sound._voice.chinese, i ]	= voice_Chinese_Months[ i ];
			voice_Months[ _Sound._voice.english, i ]	= voice_English_Months[ i ];
			voice_Months[ _Sound._voice.japanese, i ]	= voice_Japanese_Months[ i ];

			voice_Months[ _Sound._voice.chinese, i ].volume = _Sound._volume.voice.chinese;
			voice_Months[ _Sound._voice.english, i ].volume = _Sound._volume.voice.english;
			voice_Months[ _Sound._voice.japanese, i ].volume = _Sound._volume.voice.japanese;
		}

		Init_Layout();
	}
		/// <summary>
		/// Copies one row into the flat arrays starting at Week * row length, then sets the
		/// caller's row arrays to null. That makes Init one-shot, because a second call would fail
		/// on the now-null day_Line_1_Objs.
		/// </summary>
		private void Init_Day_Combine( int Week, ref GameObject[] Objs, ref UILabel[] Labels, ref UISprite[] Sprites )
		{
			int objs_Total = Week * Objs.Length;

			for( int i=0; i<Objs.Length; i++ )
			{
				int day_Id = objs_Total + i;

				day_Objs[day_Id]		= Objs[i];
				day_Labels[day_Id]		= Labels[i];
				day_Sprites[day_Id]		= Sprites[i];
			}

			Objs = null;
			Labels = null;
			Sprites = null;
		}
		private void Init_Layout()
		{
			int direction = Global.layout.direction;
			// Multiplying by the layout direction places the close button at the mirrored X when
			// the direction is negative.
			PosSetX( button_Close_Obj, _layout.position_X.button_Close * direction );
		}

	/// <summary>
	/// Layout constants. Init_Layout reads button_Close as the unsigned X distance of the close
	/// button.
	/// </summary>
	public class _Layout
	{
		public Position_X position_X = new Position_X();
			public class Position_X
			{
				public readonly float button_Close = 92;
			}
	}
}
