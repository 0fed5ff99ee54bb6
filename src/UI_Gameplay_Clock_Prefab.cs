/*
 * Holds the clock prefab's scene references. In Init it reshapes its inspector arrays into the
 * two-dimensional tables the clock controller reads: board sprites with one row per style, and
 * hour voices with one row per language, each with that language's volume applied. It also anchors
 * the top section at half the screen height and mirrors the close button by the layout direction.
 */
using UnityEngine;

public class UI_Gameplay_Clock_Prefab : MyBehaviour
{
	public GameObject anchor_Top_Obj;
	public GameObject button_Close_Obj;

	public GameObject[] objs;
	public UISprite[,] board_Sprites;
	public UISprite[] board_Circle_Sprites;
	public UISprite[] board_Square_Sprites;

	public GameObject hand_Second_Obj;
	public GameObject hand_Minute_Obj;
	public GameObject hand_Hour_Obj;

	public GameObject[] button_O_Clock_One_Objs;
	public GameObject[] button_O_Clock_Two_Objs;
	public GameObject[] button_O_Clock_Three_Objs;
	public GameObject[] button_O_Clock_Four_Objs;
	public GameObject[] button_O_Clock_Five_Objs;
	public GameObject[] button_O_Clock_Six_Objs;
	public GameObject[] button_O_Clock_Seven_Objs;
	public GameObject[] button_O_Clock_Eight_Objs;
	public GameObject[] button_O_Clock_Nine_Objs;
	public GameObject[] button_O_Clock_Ten_Objs;
	public GameObject[] button_O_Clock_Eleven_Objs;
	public GameObject[] button_O_Clock_Twelve_Objs;

	public AudioSource se_Clock_1;
	public AudioSource se_Clock_2;
	public AudioSource[,] voice_O_Clocks;
	public AudioSource[] voice_O_Clocks_Chinese;
	public AudioSource[] voice_O_Clocks_English;
	public AudioSource[] voice_O_Clocks_Japanese;

	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button_Close = 91.5f;
		}
	}

	public void Init()
	{
		PosSetY(anchor_Top_Obj, _Screen._anchor.height_Half);
		// Row 0 takes the circle sprites and row 1 the square ones; the square array must be at
		// least as long as the circle array, which sets the column count.
		board_Sprites = new UISprite[2, board_Circle_Sprites.Length];
		
		for (int i = 0; i < board_Circle_Sprites.Length; i++)
		{
			board_Sprites[0, i] = board_Circle_Sprites[i];
			board_Sprites[1, i] = board_Square_Sprites[i];
		}

		// The source arrays are cleared after copying, so a second Init call would throw on
		// board_Circle_Sprites.Length.
		board_Circle_Sprites = null;
		board_Square_Sprites = null;

		// The column count comes from the English array. The Chinese and Japanese arrays need at
		// least as many entries, and each source gets its own language's volume.
		voice_O_Clocks = new AudioSource[_Sound._voice.number, voice_O_Clocks_English.Length];

		for (int i = 0; i < voice_O_Clocks.GetLength(1); i++)
		{
			voice_O_Clocks[_Sound._voice.chinese, i] = voice_O_Clocks_Chinese[i];
			voice_O_Clocks[_Sound._voice.english, i] = voice_O_Clocks_English[i];
			voice_O_Clocks[_Sound._voice.japanese, i] = voice_O_Clocks_Japanese[i];

			voice_O_Clocks[_Sound._voice.chinese, i].volume = _Sound._volume.voice.chinese;
			voice_O_Clocks[_Sound._voice.english, i].volume = _Sound._volume.voice.english;
			voice_O_Clocks[_Sound._voice.japanese, i].volume = _Sound._volume.voice.japanese;
		}

		Init_Layout();
	}
	private void Init_Layout()
	{
		int Direction = Global.layout.direction;
		
		// A direction of 1 places the close button at x 91.5, and -1 mirrors it to -91.5.
		PosSetX(button_Close_Obj, _layout.position_X.button_Close * Direction);
	}
}
