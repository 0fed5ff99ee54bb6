/*
 * Runs a compass overlay during gameplay, opened with a tile id that selects its colour scheme.
 * Open sets the compass state, hides the gameplay UI, creates the prefab, paints it in Setup and,
 * on mobile, enables the device compass. Close destroys the overlay, turns the compass off and
 * restores the UI and frame rate. While open, _Update copies the magnetic heading into _hand.angle
 * and rotates the hand, and the direction buttons play a direction voice in the chosen language.
 */
using UnityEngine;

public class UI_Gameplay_Compass : MyBehaviour
{
	public Manager mag;
	public UI_Gameplay gp;

	public GameObject prefab;

	private GameObject obj;

	[System.NonSerialized]
	public UI_Gameplay_Compass_Prefab cls;

	/// <summary>
	/// Device compass reader, enabled on mobile in Open, disabled in _Destory, and read for
	/// magneticHeading in _Update.
	/// </summary>
	private Compass compass = new Compass();

	/// <summary>
	/// Last heading in degrees. It is kept across closes and reapplied to the hand by Setup on
	/// mobile.
	/// </summary>
	public _Hand _hand = new _Hand();
	public class _Hand
	{
		public float angle;
	}

	/// <summary>
	/// Direction ids running clockwise from north, used by Input__Sound__Direction as the column
	/// index into the prefab's voices table.
	/// </summary>
	public __Sound __sound = new __Sound();
	public class __Sound
	{
		public _Id _id = new _Id();
		public class _Id
		{
			public int north;
			public int north_East;
			public int east;
			public int south_East;
			public int south;
			public int south_West;
			public int west;
			public int north_West;
		}
	}

	/// <summary>
	/// Label texts written onto the eight surface labels at the end of Setup.
	/// </summary>
	public _Text _text = new _Text();
	public class _Text
	{
		public string north = "N";
		public string north_East = "NE";
		public string east = "E";
		public string south_East = "SE";
		public string south = "S";
		public string south_West = "SW";
		public string west = "W";
		public string north_West = "NW";
	}

	public void Init()
	{
		Init_Sound();
	}
	private void Init_Sound()
	{
		// idx starts at -1 and passes by reference through each Order call, so this sequence sets
		// the ids. Because the ids index the voices columns, this order and the prefab's voice
		// arrays must agree.
		int idx = -1;

		Order(ref idx, ref __sound._id.north);
		Order(ref idx, ref __sound._id.north_East);
		Order(ref idx, ref __sound._id.east);
		Order(ref idx, ref __sound._id.south_East);
		Order(ref idx, ref __sound._id.south);
		Order(ref idx, ref __sound._id.south_West);
		Order(ref idx, ref __sound._id.west);
		Order(ref idx, ref __sound._id.north_West);
	}
	
	public void Open(int Tile_id)
	{
		// Nothing happens if the compass state is already set. Instantiate must run before Setup,
		// because Setup writes through cls.
		if (!mag.main.Term__State(_State.gameplay.compass))
		{
			mag.main.State__Set(_State.gameplay.compass);
			mag.ui.gameplay.Enable(false);
			mag.ui.Color__Menu();
			Instantiate();
			Setup(Tile_id);
			mag.sound.Tap();
		
			// The device compass is switched on only on mobile, the only platform where _Update
			// reads it.
			if (Term_Platform_Mobile())
				compass.enabled = true;

			if (mag.multi.Term_Single_Mode())
				FPS_Slow();
		}
	}
	private void Instantiate()
	{
		// Creates the overlay only if none exists: it is named, parented under the gameplay UI
		// root and reset, then its prefab component is fetched and initialised before Setup paints
		// it.
		if (obj == null)
		{
			obj = Instantiate(prefab);
			obj.name = "Compass";
			ParentSet(obj, mag.ui.gameplay.root);
			Obj_Reset(obj);

			cls = obj.GetComponent<UI_Gameplay_Compass_Prefab>();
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
		
		// On mobile the compass is turned off even when no overlay exists.
		if (Term_Platform_Mobile())
			compass.enabled = false;
	}
	public void Close()
	{
		_Destory();
		mag.ui.message.Disable(_State.gameplay.active, false);
		mag.ui.gameplay.Enable(true);
		FPS_Fast();
	}

	private void Setup(int Tile_id)
	{
		// Border colours by tile id; an id matching none of the eight styles leaves the prefab's
		// own colours in place.
		if (Tile_id == _Tile.id.school.compass.white)
		{
			Setup__Border(
				_Palette._grey._45,
				_Palette._grey._30,
				_Palette._grey._10,
				_Palette.white,
				_Palette._grey._45,
				_Palette.white);
		}
		else if (Tile_id == _Tile.id.school.compass.grey)
		{
			Setup__Border(
				_Palette._grey._65,
				_Palette._grey._60,
				_Palette._grey._40,
				_Palette._grey._15,
				_Palette._grey._65,
				_Palette._grey._15);
		}
		else if (Tile_id == _Tile.id.school.compass.black)
		{
			Setup__Border(
				_Palette._grey._95,
				_Palette._grey._90,
				_Palette._grey._90,
				_Palette._grey._80,
				_Palette._grey._95,
				_Palette._grey._75);
		}
		else if (Tile_id == _Tile.id.school.compass.brown_B)
		{
			Setup__Border(
				_Palette._brown.b._4_25,
				_Palette._brown.b._3,
				_Palette._brown.b._2_25,
				_Palette._orange.b._2_25,
				_Palette._brown.b._3_75,
				_Palette._brown.b._1);
		}
		else if (Tile_id == _Tile.id.school.compass.yellow)
		{
			Setup__Border(
				_Palette._orange.b._4,
				_Palette._orange.b._3_5,
				_Palette._orange.b._2_25,
				_Palette._yellow._3,
				_Palette._orange.b._4,
				_Palette._yellow._2_5);
		}
		else if (Tile_id == _Tile.id.school.compass.red)
		{
			Setup__Border(
				_Palette._red._4_25,
				_Palette._red._3_5,
				_Palette._red._2_75,
				_Palette._red._2,
				_Palette._red._4_25,
				_Palette._red._2);
		}
		else if (Tile_id == _Tile.id.school.compass.blue_A)
		{
			Setup__Border(
				_Palette._blue.a._4_5,
				_Palette._blue.a._3_75,
				_Palette._blue.a._2_75,
				_Palette._blue.a._1,
				_Palette._blue.a._4_5,
				_Palette._blue.a._1);
		}
		else if (Tile_id == _Tile.id.school.compass.pink)
		{
			Setup__Border(
				_Palette._pink.a._2_5,
				_Palette._pink.a._2_25,
				_Palette._pink.a._2,
				_Palette._pink.a._0_75,
				_Palette._pink.a._2_5,
				_Palette._pink.a._0_75);
		}

		// Surface colours use the same eight tile ids; the second colour also tints the surface
		// labels and the angle marks.
		if (Tile_id == _Tile.id.school.compass.white)
		{
			Setup__Surface(
				_Palette._blue.a._2,
				_Palette.white);
		}
		else if (Tile_id == _Tile.id.school.compass.grey)
		{
			Setup__Surface(
				_Palette.white,
				_Palette._grey._95);
		}
		else if (Tile_id == _Tile.id.school.compass.black)
		{
			Setup__Surface(
				_Palette._grey._95,
				_Palette.white);
		}
		else if (Tile_id == _Tile.id.school.compass.brown_B)
		{
			Setup__Surface(
				_Palette._brown.a._1,
				_Palette._brown.a._2_25);
		}
		else if (Tile_id == _Tile.id.school.compass.yellow)
		{
			Setup__Surface(
				_Palette._yellow._1,
				_Palette._grey._95);
		}
		else if (Tile_id == _Tile.id.school.compass.red)
		{
			Setup__Surface(
				_Palette._red._0_5,
				_Palette._grey._95);
		}
		else if (Tile_id == _Tile.id.school.compass.blue_A)
		{
			Setup__Surface(
				_Palette.white,
				_Palette._blue.a._1_5);
		}
		else if (Tile_id == _Tile.id.school.compass.pink)
		{
			Setup__Surface(
				_Palette.white,
				_Palette._pink.a._1_5);
		}

		// Hand and middle-circle colours are chosen by tile sprite predicates rather than id
		// comparisons, and a tile matching none keeps the prefab's colours. The north half takes
		// the same two red tones in all five hand schemes.
		if (mag.tile_Sprite._school.Term_Compass__Hand__Red_White(Tile_id))
		{
			Setup__Hand(
				_Palette._red._3_5,
				_Palette.red,
				_Palette._grey._30,
				_Palette.white);
		}
		else if (mag.tile_Sprite._school.Term_Compass__Hand__Red_Blue(Tile_id))
		{
			Setup__Hand(
				_Palette._red._3_5,
				_Palette.red,
				_Palette._blue.a._3_5,
				_Palette._blue.a._2);
		}
		else if (mag.tile_Sprite._school.Term_Compass__Hand__Red_Black(Tile_id))
		{
			Setup__Hand(
				_Palette._red._3_5,
				_Palette.red,
				_Palette._grey._95,
				_Palette._grey._85);
		}
		else if (mag.tile_Sprite._school.Term_Compass__Hand__Red_Yellow(Tile_id))
		{
			Setup__Hand(
				_Palette._red._3_5,
				_Palette.red,
				_Palette._orange.b._2_5,
				_Palette._yellow._3);
		}
		else if (mag.tile_Sprite._school.Term_Compass__Hand__Pink(Tile_id))
		{
			Setup__Hand(
				_Palette._red._3_5,
				_Palette.red,
				_Palette._pink.a._2_25,
				_Palette._pink.a._1);
		}

		if (mag.tile_Sprite._school.Term_Compass__Middle_Circle__White(Tile_id))
		{
			Setup__Circle(
				_Palette._grey._50,
				_Palette._grey._30,
				_Palette.white);
		}
		else if (mag.tile_Sprite._school.Term_Compass__Middle_Circle__Yellow(Tile_id))
		{
			Setup__Circle(
				_Palette._orange.b._3_5,
				_Palette._orange.b._2_25,
				_Palette._yellow._3);
		}

		// The first text colour is for N and the second for E, S and W; the four diagonal labels
		// are not recoloured here.
		if (Tile_id == _Tile.id.school.compass.white)
		{
			Setup__Text__Color(
				_Palette._red._2_5,
				_Palette.white);
		}
		else if (Tile_id == _Tile.id.school.compass.grey)
		{
			Setup__Text__Color(
				_Palette.red,
				_Palette._grey._95);
		}
		else if (Tile_id == _Tile.id.school.compass.black)
		{
			Setup__Text__Color(
				_Palette._green.light,
				_Palette._green.light);
		}
		else if (Tile_id == _Tile.id.school.compass.brown_B)
		{
			Setup__Text__Color(
				_Palette.red,
				_Palette._brown.a._2_75);
		}
		else if (Tile_id == _Tile.id.school.compass.yellow)
		{
			Setup__Text__Color(
				_Palette.red,
				_Palette._grey._95);
		}
		else if (Tile_id == _Tile.id.school.compass.red)
		{
			Setup__Text__Color(
				_Palette._grey._95,
				_Palette._grey._95);
		}
		else if (Tile_id == _Tile.id.school.compass.blue_A)
		{
			Setup__Text__Color(
				_Palette.red,
				_Palette._blue.a._2_5);
		}
		else if (Tile_id == _Tile.id.school.compass.pink)
		{
			Setup__Text__Color(
				_Palette._pink.a._2_75,
				_Palette._pink.a._2);
		}

		// Texts are written after the colour steps and cover all eight labels, diagonals included.
		Label_Text(ref cls.surface_Text_North_Label, _text.north);
		Label_Text(ref cls.surface_Text_North_East_Label, _text.north_East);
		Label_Text(ref cls.surface_Text_East_Label, _text.east);
		Label_Text(ref cls.surface_Text_South_East_Label, _text.south_East);
		Label_Text(ref cls.surface_Text_South_Label, _text.south);
		Label_Text(ref cls.surface_Text_South_West_Label, _text.south_West);
		Label_Text(ref cls.surface_Text_West_Label, _text.west);
		Label_Text(ref cls.surface_Text_North_West_Label, _text.north_West);

		// On mobile the hand is set to the stored heading, so it shows the last known direction
		// before the first _Update.
		if (Term_Platform_Mobile())
			AngleSet(cls.hand_Obj, _hand.angle);
	}
	/// <summary>
	/// Color_3 paints both the top front-back sprite and the border middle; Color_5 and Color_6 go
	/// to the border back and front.
	/// </summary>
	private void Setup__Border(Color Color_1, Color Color_2, Color Color_3, Color Color_4, Color Color_5, Color Color_6)
	{
		Sprite_Color(ref cls.top_Back_Back_Sprite, Color_1);
		Sprite_Color(ref cls.top_Back_Front_Sprite, Color_2);
		Sprite_Color(ref cls.top_Front_Back_Sprite, Color_3);
		Sprite_Color(ref cls.top_Front_Front_Sprite, Color_4);
		Sprite_Color(ref cls.border_Back_Sprite, Color_5);
		Sprite_Color(ref cls.border_Middle_Sprite, Color_3);
		Sprite_Color(ref cls.border_Front_Sprite, Color_6);
	}
	/// <summary>
	/// Color_1 fills the first surface sprite group. Color_2 tints the second group, its labels and
	/// their effects, and the angle sprites and labels.
	/// </summary>
	private void Setup__Surface(Color Color_1, Color Color_2)
	{
		Sprite_Color_Array(ref cls.surface_Color_1_Sprites, Color_1);
		Sprite_Color_Array(ref cls.surface_Color_2_Sprites, Color_2);
		Label_Color_Array(ref cls.surface_Color_2_Labels, Color_2);
		Label_Effect_Color_Array(ref cls.surface_Color_2_Labels, Color_2);
		Sprite_Color_Array(ref cls.angle_Sprites, Color_2);
		Label_Color_Array(ref cls.angle_Labels, Color_2);
		Label_Effect_Color_Array(ref cls.angle_Labels, Color_2);
	}
	private void Setup__Hand(Color Color_1, Color Color_2, Color Color_3, Color Color_4)
	{
		Sprite_Color(ref cls.hand_North_Back_Sprite, Color_1);
		Sprite_Color(ref cls.hand_North_Front_Sprite, Color_2);
		Sprite_Color(ref cls.hand_South_Back_Sprite, Color_3);
		Sprite_Color(ref cls.hand_South_Front_Sprite, Color_4);
	}
	private void Setup__Circle(Color Color_1, Color Color_2, Color Color_3)
	{
		Sprite_Color(ref cls.circle_Back_Sprite, Color_1);
		Sprite_Color(ref cls.circle_Middle_Sprite, Color_2);
		Sprite_Color(ref cls.circle_Front_Sprite, Color_3);
	}
	private void Setup__Text__Color(Color Color_1, Color Color_2)
	{
		Label_Color(ref cls.surface_Text_North_Label, Color_1);
		Label_Effect_Color(ref cls.surface_Text_North_Label, Color_1);
		Label_Color(ref cls.surface_Text_East_Label, Color_2);
		Label_Effect_Color(ref cls.surface_Text_East_Label, Color_2);
		Label_Color(ref cls.surface_Text_South_Label, Color_2);
		Label_Effect_Color(ref cls.surface_Text_South_Label, Color_2);
		Label_Color(ref cls.surface_Text_West_Label, Color_2);
		Label_Effect_Color(ref cls.surface_Text_West_Label, Color_2);
	}

	/// <summary>
	/// On other platforms the hand never moves. On mobile it follows magneticHeading on every call,
	/// and those degrees go straight to AngleSet.
	/// </summary>
	public void _Update()
	{
		if (Term_Platform_Mobile())
		{
			Set(ref _hand.angle, compass.magneticHeading);
			AngleSet(cls.hand_Obj, _hand.angle);
		}
	}

	/// <summary>
	/// Id is a direction id from Init_Sound and picks the voices column. The row is Chinese, then
	/// Japanese, otherwise English, and nothing plays while the sound volume is zero.
	/// </summary>
	public void Input__Sound__Direction(int Id)
	{
		if (Global.setting.sound.volume.sound > 0)
		{
			if (Term_Voice_Chinese())
				Sound_Play(cls.voices[_Sound._voice.chinese, Id]);

			else if (Term_Voice_Japanese())
				Sound_Play(cls.voices[_Sound._voice.japanese, Id]);

			else
				Sound_Play(cls.voices[_Sound._voice.english, Id]);
		}
	}
}
