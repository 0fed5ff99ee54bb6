/*
 * Arranges the profile form by the layout direction. Each field's text root and colon share one X
 * column. The name row places its input root, text, pen icon and random button. The gender and
 * birthday rows each place three buttons at fixed offsets. Every X offset is multiplied by
 * Global.layout.direction, and the pen and random-button objects also get that direction passed to
 * ScaleSetX. Text labels go through Label_Language_Pivot or its array form with -1, 0.
 */
using UnityEngine;

public class UI_Menu_Profile_Prefab : MyBehaviour
{
	public GameObject[] text_Roots;
	public GameObject[] colon_Objs;

	// Name

	public GameObject[] name_Text_Objs;
	public UILabel[] name_Text_Labels;

	public GameObject name_Input_Root;
	public GameObject name_Root;
	public GameObject name_Obj;
	public UILabel name_Label;
	public GameObject name_Input_Pen_Obj;

	public GameObject name_Button_Random_Root;
	public GameObject name_Button_Random_Obj;

	// Gender

	public GameObject[] gender_Text_Objs;
	public UILabel[] gender_Text_Labels;

	public GameObject gender_Cursor;
	public GameObject[] gender_Button_Objs;
	public UISprite[] gender_Button_Sprites;

	// Birthday

	public GameObject[] birthday_Text_Objs;
	public UILabel[] birthday_Text_Labels;

	public GameObject[] birthday_Objs;
	public UILabel[] birthday_Labels;

	public GameObject[] birthday_Day_Text_Objs;
	public UILabel[] birthday_Day_Text_Labels;

	public GameObject[] birthday_Month_Text_Objs;
	public UILabel[] birthday_Month_Text_Labels;

	public GameObject[] birthday_Year_Text_Objs;
	public UILabel[] birthday_Year_Text_Labels;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		/// <summary>
		/// These X offsets are for a direction of 1. Init multiplies each one by the direction, so
		/// a direction of -1 mirrors every value, for example text -75 becomes 75.
		/// </summary>
		public class Position_X
		{
			public readonly float text = -75f;
			public readonly float colon = -42.5f;

			public Name name = new Name();
			public class Name
			{
				public Input input = new Input();
				public class Input
				{
					public readonly float root 	= 8.5f;
					public readonly float text 	= -39f;
					public readonly float pen 	= 39f;
				}

				public readonly float button_Random = 67f;
			}

			public Gender gender = new Gender();
			public class Gender
			{
				public readonly float button_Male		= -26f;
				public readonly float button_Female		= -2f;
				public readonly float button_Unknown	= 22f;
			}

			public Birthday birthday = new Birthday();
			public class Birthday
			{
				public readonly float button_Day 	= -26.5f;
				public readonly float button_Month 	= -3.5f;
				public readonly float button_Year 	= 23.5f;
			}
		}
	}

	public void Init()
	{
		int direction = Global.layout.direction;

		PosSetX_Array(text_Roots,			_layout.position_X.text			* direction);
		PosSetX_Array(colon_Objs,			_layout.position_X.colon		* direction);

		Label_Language_Pivot_Array(name_Text_Objs, ref name_Text_Labels, -1, 0);
		PosSetX(name_Input_Root,			_layout.position_X.name.input.root	* direction);
		PosSetX(name_Root,					_layout.position_X.name.input.text	* direction);
		Label_Language_Pivot(name_Obj, ref name_Label, -1, 0);

		PosSetX(name_Input_Pen_Obj,			_layout.position_X.name.input.pen	* direction);
		// The direction is passed as the scale value itself, so the pen takes the X scale 1 or -1.
		ScaleSetX(name_Input_Pen_Obj,							direction);

		PosSetX(name_Button_Random_Root,	_layout.position_X.name.button_Random	* direction);
		ScaleSetX(name_Button_Random_Obj,						direction);

		Label_Language_Pivot_Array(gender_Text_Objs, ref gender_Text_Labels, -1, 0);
		// Indices 0, 1 and 2 must hold the male, female and unknown buttons in that order, since
		// each index receives that gender's offset. With direction 1 they sit at -26, -2 and 22,
		// 24 apart; with -1 they sit at 26, 2 and -22.
		PosSetX(gender_Button_Objs[0],		_layout.position_X.gender.button_Male		* direction);
		PosSetX(gender_Button_Objs[1],		_layout.position_X.gender.button_Female		* direction);
		PosSetX(gender_Button_Objs[2],		_layout.position_X.gender.button_Unknown	* direction);

		Label_Language_Pivot_Array(birthday_Text_Objs, ref birthday_Text_Labels, -1, 0);
		// Likewise day, month and year must be at indices 0, 1 and 2. They land at -26.5, -3.5 and
		// 23.5 (gaps of 23 and 27), negated when the direction is -1.
		PosSetX(birthday_Objs[0],			_layout.position_X.birthday.button_Day			* direction);
		PosSetX(birthday_Objs[1],			_layout.position_X.birthday.button_Month		* direction);
		PosSetX(birthday_Objs[2],			_layout.position_X.birthday.button_Year			* direction);
	}
}
