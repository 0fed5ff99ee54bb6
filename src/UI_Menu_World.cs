/*
 * Runs the world menu: a four-button main page, a new-world flow with terrain, geology and size
 * pages, and one slot grid shared by save, load, delete and two cloud states. Each page entry
 * point sets up the shared panel through mag.ui.menu, places its widgets with x offsets scaled by
 * the layout direction, then redraws labels and sprites from choices held in Global.world, _size
 * and worlds. The Input_* methods handle buttons: they update that state, store new-world choices
 * through PlayerPrefs_Save and redraw only the parts that change. Init must run before any page
 * opens, because it assigns the ids that index the name and text arrays. Save_Success and
 * Delete_Success redraw the slot view and post a short note after a save or delete.
 */
using System;
using UnityEngine;

/// <summary>
/// Widget references are grouped by page: world_Size_* for the size editor, new_* for the new-world
/// pages and data_* for the slot grid. Object and label arrays with matching names are passed
/// together to the language helpers.
/// </summary>
public class UI_Menu_World : MyBehaviour
{

	/// <summary>
	/// Every other system is reached through this reference: menu panel, messages, sound, tile
	/// sizes and data files. It must be assigned before Init, because Init_New_Color already reads
	/// mag.bg.
	/// </summary>
	public Manager mag;
	public GameObject world_Size_Text_Left_Root;
	public GameObject[] world_Size_Text_Left_Objs;
	public UILabel[] world_Size_Text_Left_Labels;
	public GameObject world_Size_Text_Right_Root;
	public GameObject[] world_Size_Text_Right_Objs;
	public UILabel[] world_Size_Text_Right_Labels;
	public GameObject world_Size_Width_Text_Width_Root;
	public GameObject[] world_Size_Width_Text_Width_Objs;
	public UILabel[] world_Size_Width_Text_Width_Labels;
	public GameObject world_Size_Width_Colon_1_Obj;
	public GameObject world_Size_Width_Value_Current_Root;
	public GameObject world_Size_Width_Value_Current_Obj;
	public UILabel world_Size_Width_Value_Current_Label;
	public GameObject world_Size_Width_Value_Offset_Root;
	public GameObject world_Size_Width_Value_Offset_Obj;
	public UILabel world_Size_Width_Value_Offset_Label;
	public GameObject world_Size_Width_Text_New_Root;
	public GameObject[] world_Size_Width_Text_New_Objs;
	public UILabel[] world_Size_Width_Text_New_Labels;
	public GameObject world_Size_Width_Colon_2_Obj;
	public GameObject world_Size_Width_Value_New_Root;
	public GameObject world_Size_Width_Value_New_Obj;
	public UILabel world_Size_Width_Value_New_Label;
	public GameObject world_Size_Height_Text_Height_Root;
	public GameObject[] world_Size_Height_Text_Height_Objs;
	public UILabel[] world_Size_Height_Text_Height_Labels;
	public GameObject world_Size_Height_Colon_1_Obj;
	public GameObject world_Size_Height_Value_Current_Root;
	public GameObject world_Size_Height_Value_Current_Obj;
	public UILabel world_Size_Height_Value_Current_Label;
	public GameObject world_Size_Height_Value_Offset_Root;
	public GameObject world_Size_Height_Value_Offset_Obj;
	public UILabel world_Size_Height_Value_Offset_Label;
	public GameObject world_Size_Height_Text_New_Root;
	public GameObject[] world_Size_Height_Text_New_Objs;
	public UILabel[] world_Size_Height_Text_New_Labels;
	public GameObject world_Size_Height_Colon_2_Obj;
	public GameObject world_Size_Height_Value_New_Root;
	public GameObject world_Size_Height_Value_New_Obj;
	public UILabel world_Size_Height_Value_New_Label;
	public GameObject world_Size_Button_Width_Decrease;
	public GameObject world_Size_Button_Width_Increase;
	public GameObject world_Size_Button_Height_Decrease;
	public GameObject world_Size_Button_Height_Increase;
	/// <summary>
	/// World_Size_Button_Refresh indexes these as 0 width decrease, 1 width increase, 2 height
	/// decrease and 3 height increase, so at least four entries are needed.
	/// </summary>
	public UISprite[] world_Size_Button_Size_Sprites;
	public GameObject new_Button_Root;
	public GameObject[] new_Button_Objs;
	/// <summary>
	/// These jagged per-button text sets are filled by Language_Combine in Init_New from the bitmap
	/// and dynamic arrays below. They stay unset until then, and New_Main_Refresh reads them.
	/// </summary>
	public GameObject[][] new_Button_Text_Objs;
	public UILabel[][] new_Button_Text_Labels;
	public GameObject[] new_Button_Text_Bitmap_Objs;
	public UILabel[] new_Button_Text_Bitmap_Labels;
	public GameObject[] new_Button_Text_Dynamic_Objs;
	public UILabel[] new_Button_Text_Dynamic_Labels;
	public UISprite new_Preview_Main_Sprite;
	public UISprite new_Preview_Bg_Color_Sprite;
	public UISprite new_Preview_Shader_Sprite;
	public GameObject new_Right_Root;
	public GameObject new_Size_Text_Root;
	public GameObject[] new_Size_Width_Text_Objs;
	public UILabel[] new_Size_Width_Text_Labels;
	public GameObject[] new_Size_Height_Text_Objs;
	public UILabel[] new_Size_Height_Text_Labels;
	public GameObject new_Size_Value_Root;
	public GameObject[] new_Size_Value_Objs;
	public UILabel new_Size_Width_Value_Label;
	public UILabel new_Size_Height_Value_Label;
	public GameObject new_Size_Bg_Obj;
	public GameObject new_Button_Default_Obj;
	public GameObject[] new_Button_Default_Text_Objs;
	public UILabel[] new_Button_Default_Text_Labels;
	public GameObject[] new_Terrain_Text_Objs;
	public UILabel[] new_Terrain_Text_Labels;
	public GameObject new_Terrain_Cursor_Obj;
	public GameObject[] new_Terrain_Button_Objs;
	public UISprite[] new_Terrain_Button_Main_Sprites;
	public UISprite[] new_Terrain_Button_Bg_Color_Sprites;
	public UISprite[] new_Terrain_Button_Shader_Sprites;
	public GameObject[] new_Geology_Text_Objs;
	public UILabel[] new_Geology_Text_Labels;
	public GameObject new_Geology_Cursor_Obj;
	public GameObject[] new_Geology_Button_Objs;
	public GameObject data_Snapshot_Root;
	public GameObject data_Snapshot_Texture_Obj;
	public UITexture data_Snapshot_Texture;
	/// <summary>
	/// Holds the texture that Snapshot_Read loads from a slot's snapshot file and shows through
	/// data_Snapshot_Texture. NonSerialized keeps Unity from storing this runtime texture with the
	/// component.
	/// </summary>
	[NonSerialized]
	public Texture2D data_Snapshot_Texture2D;
	public GameObject data_Snapshot_Empty_Obj;
	public GameObject data_Snapshot_Text_Root;
	public GameObject[] data_Snapshot_Text_Objs;
	public UILabel[] data_Snapshot_Text_Labels;
	public GameObject data__Snapshot__Zoom__Root;
	public GameObject data_World_Size_Label_Obj;
	public UILabel data_World_Size_Label;
	public GameObject data_Slot_Root;
	public GameObject data_Cursor;
	/// <summary>
	/// Cells of one grid page. Data_Layout splits them into three groups of Length / 3 that share
	/// column x positions. Data_Slot_To_Id uses Length as the page size, so cell i on page p is
	/// slot i + 1 + (p - 1) * Length.
	/// </summary>
	public GameObject[] data_Slot_Objs;
	public GameObject[] data_Slot_Label_Objs;
	public UILabel[] data_Slot_Labels;
	public UISprite[] data_Slot_Sprites;
	public GameObject[] data__Button__Page__Roots;
	public GameObject[] data__Button__Page__Objs;

	/// <summary>
	/// Main page settings. Init_Main assigns the button ids, and those ids index the four-entry
	/// sprite_Name and text arrays.
	/// </summary>
	public _Main _main = new _Main ();
	public class _Main
	{

		public string title = "WORLD";
		public Button button = new Button ();
		public class Button
		{

			public Id id = new Id ();
			public class Id
			{

				public int _new;
				public int save;
				public int load;
				public int delete;

			}

			/// <summary>
			/// Fixed at four entries, one for each id ordered in Init_Main. A fifth main button
			/// would need this array and text enlarged, or its index would fall outside them.
			/// </summary>
			public string[] sprite_Name = new string[ 4 ];
			public Sprite_Names sprite_Names = new Sprite_Names ();
			public class Sprite_Names
			{

				public string _new = "UI_Menu_Main_World";
				public string save = "UI_Menu_World_Save";
				public string load = "UI_Menu_World_Load";
				public string delete = "UI_Menu_World_Delete";

			}

			public string[] text = new string[ 4 ];
			public Texts texts = new Texts ();
			public class Texts
			{

				public string _new = "NEW";
				public string save = "SAVE";
				public string load = "LOAD";
				public string delete = "DELETE";

			}

		}

	}

	/// <summary>
	/// New-world settings: preview sprite name parts, period colours copied from mag.bg, and the
	/// terrain and geology ids that index the terrains and geologys name arrays.
	/// </summary>
	public _New _new = new _New ();
	public class _New
	{

		public Sprite_Names sprite_Names = new Sprite_Names ();
		public class Sprite_Names
		{

			/// <summary>
			/// A preview sprite name is root + geology suffix + terrain suffix. For example, root +
			/// "_Stone" + "_Plane" gives "UI_Menu_World_New_Preview_Stone_Plane".
			/// </summary>
			public string root = "UI_Menu_World_New_Preview";
			/// <summary>
			/// Init_New allocates this with one entry per terrain id, so it is null until then.
			/// geologys below works the same way.
			/// </summary>
			public string[] terrains;
			public Terrain terrain = new Terrain ();
			public class Terrain
			{

				public string plane = "_Plane";
				public string nature = "_Nature";

			}

			public string[] geologys;
			public Geology geology = new Geology ();
			public class Geology
			{

				public Grass grass = new Grass ();
				public class Grass
				{

					public string light = "_Grass_Light";
					public string dark = "_Grass_Dark";

				}

				public string stone = "_Stone";
				public string desert = "_Desert";
				public string snow = "_Snow";
				public string volcano = "_Volcano";

			}

		}

		/// <summary>
		/// Init_New_Color fills these from mag.bg's standard period colours. The previews use the
		/// morning pair, or the twilight pair when volcano geology is chosen.
		/// </summary>
		public _Color _color = new _Color ();
		public class _Color
		{

			public Morning morning = new Morning ();
			public class Morning
			{

				public Color bg;
				public Color shader;

			}

			public Twilight twilight = new Twilight ();
			public class Twilight
			{

				public Color bg;
				public Color shader;

			}

			public Night night = new Night ();
			public class Night
			{

				public Color bg;
				public Color shader;

			}

		}

		public string title = "NEW WORLD";
		public Button button = new Button ();
		public class Button
		{

			public Id id = new Id ();
			public class Id
			{

				public int terrain;
				public int geology;
				public int size;

			}

			public string[] text;
			public Texts texts = new Texts ();
			public class Texts
			{

				public string terrain = "TERRAIN";
				public string geology = "GEOLOGY";
				public string size = "SIZE";

			}

		}

		public Texts texts = new Texts ();
		public class Texts
		{

			public string width = "WIDTH";
			public string height = "HEIGHT";
			public string _default = "RESET";

		}

		public Bottom_Button bottom_Button = new Bottom_Button ();
		public class Bottom_Button
		{

			public float position;
			public string text = "OK";

		}

		public Messages messages = new Messages ();
		public class Messages
		{

			public Confirm confirm = new Confirm ();
			public class Confirm
			{

				public string title = "NEW WORLD?";
				public string content = "REALLY TO OPEN A NEW WORLD?";

			}

			public string prepareing = "PREPAREING";

		}

		public _Terrain _terrain = new _Terrain ();
		public class _Terrain
		{

			/// <summary>
			/// Terrain ids, as held in Global.world.terrain and passed to Input_New_Terrain. They
			/// index terrains, new_Terrain_Button_Objs and the terrain button sprite arrays.
			/// </summary>
			public Id id = new Id ();
			public class Id
			{

				public int plane;
				public int nature;

			}

			public string text = "SET TERRAIN";

		}

		public _Geology _geology = new _Geology ();
		public class _Geology
		{

			/// <summary>
			/// Geology ids, as held in Global.world.geology. They index geologys and
			/// new_Geology_Button_Objs, and comparing against volcano picks the twilight colours.
			/// </summary>
			public Id id = new Id ();
			public class Id
			{

				public Grass grass = new Grass ();
				public class Grass
				{

					public int light;
					public int dark;

				}

				public int stone;
				public int desert;
				public int snow;
				public int volcano;

			}

			public string text = "SET GEOLOGY";

		}

		public Size size = new Size ();
		public class Size
		{

			public Bottom_Button bottom_Button = new Bottom_Button ();
			public class Bottom_Button
			{

				/// <summary>
				/// Bottom bar position used only by the size page. The other new-world pages pass
				/// _new.bottom_Button.position instead.
				/// </summary>
				public readonly float position = 45;

			}

		}

	}

	/// <summary>
	/// Width and height being chosen for a new world, in the units of mag.tile.world_Size. They are
	/// copied into Global.world.size only when the player confirms, and between visits they keep
	/// whatever was last chosen.
	/// </summary>
	public _Size _size = new _Size ();
	public class _Size
	{

		public int width;
		public int height;

		/// <summary>
		/// Amount that Input_New_Size_Change adds or removes per tap.
		/// </summary>
		public readonly int size_Toggle_Per = 100;

		public _Label _label = new _Label ();
		public class _Label
		{

			public readonly int current = 2;
			public readonly int change = 3;

		}

		public Texts texts = new Texts ();
		public class Texts
		{

			public string set_World_Size = "SET WORLD SIZE";
			public string max = "MAX";
			public string width = "WIDTH";
			public string height = "HEIGHT";
			public string _new = "NEW";

		}

	}

	/// <summary>
	/// State of the slot grid. state holds one of the states ids, which Init_Data assigns in the
	/// order save, load, delete, upload, download. That id decides the page source, title, file
	/// check and what a tap does.
	/// </summary>
	public Worlds worlds = new Worlds ();
	public class Worlds
	{

		public int state;
		public States states = new States ();
		public class States
		{

			public int save;
			public int load;
			public int delete;
			public Cloud cloud = new Cloud ();
			public class Cloud
			{

				public int upload;
				public int download;

			}

		}

		public Title title = new Title ();
		public class Title
		{

			public string save = "SAVE";
			public string load = "LOAD";
			public string delete = "DELETE";

		}

		public Bottom_Button bottom_Button = new Bottom_Button ();
		public class Bottom_Button
		{

			public float position = 34.5f;
			public string text = "OK";

		}

		public Screenshot screenshot = new Screenshot ();
		public class Screenshot
		{

			/// <summary>
			/// Counts snapshot reads. When it reaches counter_Max (20), Input_Data_Slot sets it
			/// back to zero and calls Resources.UnloadUnusedAssets to free assets that nothing
			/// references any more.
			/// </summary>
			public int counter;
			public readonly int counter_Max = 20;
			public string file_Name = "Screenshot.png";
			public _Text _text = new _Text ();
			public class _Text
			{

				public string select_Data = "SELECT DATA";
				public string no_Data = "NO DATA";
				public string no_Snapshot = "NO SNAPSHOT";

			}

		}

		public Slot slot = new Slot ();
		public class Slot
		{

			/// <summary>
			/// slot_Id is the on-page cell index of the last tapped cell, used to place the unlock
			/// effect. id_Select is the absolute slot number currently selected, with 0 meaning
			/// none, because Slot__Exist__Check rejects ids below 1.
			/// </summary>
			public int slot_Id;
			public int id_Select;

			/// <summary>
			/// Cap on owned slots. The adder cell appears only while Global._data.slot_Number is
			/// below 999, and each added slot costs add_Price candy.
			/// </summary>
			public readonly int id_Max = 999;
			public readonly int add_Price = 1;

			public Sprite_Name sprite_Name = new Sprite_Name ();
			public class Sprite_Name
			{

				public string slot_On = "UI_Menu_Data_Slot_On";
				public string slot_Off = "UI_Menu_Data_Slot_Off";
				public string slot_Add = "UI_Menu_Data_Slot_Add";

			}

			public Label_Size label_Size = new Label_Size ();
			public class Label_Size
			{

				/// <summary>
				/// Scale of a slot number label. Each digit beyond two subtracts offset, so "100"
				/// gets 0.45 - 0.05 = 0.40, while "1" to "99" keep 0.45.
				/// </summary>
				public readonly float standard = 0.45f;
				public readonly float offset = 0.05f;

			}

		}

		public _Text _text = new _Text ();
		public class _Text
		{

			public Save save = new Save ();
			public class Save
			{

				public Confirm confirm = new Confirm ();
				public class Confirm
				{

					public string title = "REPLACE?";
					public string content = "REPLACE THE OLD WORLD?";

				}

				public string progress = "SAVING";
				public string saved = "SAVED";

			}

			public Load load = new Load ();
			public class Load
			{

				public Confirm confirm = new Confirm ();
				public class Confirm
				{

					public string title = "LOAD?";
					public string content = "REALLY TO LOAD THE WORLD?";

				}

				public string progress = "LOADING";

			}

			public Delete delete = new Delete ();
			public class Delete
			{

				public Confirm confirm = new Confirm ();
				public class Confirm
				{

					public string title = "DELETE?";
					public string content = "REALLY TO DELETE THE WORLD?";

				}

				public string progress = "DELETEING";
				public string deleted = "DELETED";

			}

			public string buy_Slot = "BUY A DATA SLOT?";

		}

	}

	/// <summary>
	/// Base x offsets. Most uses multiply them by Global.layout.direction, so one set of numbers
	/// serves both layout directions.
	/// </summary>
	public _Layout _layout = new _Layout ();
	public class _Layout
	{

		public Position_X position_X = new Position_X ();
		public class Position_X
		{

			public _New _new = new _New ();
			public class _New
			{

				public Main main = new Main ();
				public class Main
				{

					public readonly float side = 61.5f;
					public Size size = new Size ();
					public class Size
					{

						public readonly float name = -11.5f;
						public readonly float value = 15.5f;

					}

				}

				public Terrain terrain = new Terrain ();
				public class Terrain
				{

					public readonly float button = 25.5f;

				}

				public Geology geology = new Geology ();
				public class Geology
				{

					public readonly float button_Interval = 17;

				}

				public Size size = new Size ();
				public class Size
				{

					public readonly float side = 75;
					public readonly float colon_1 = -51.5f;
					public readonly float value_Current = -47;
					public readonly float value_Offset = -29;
					public readonly float text_New = 18;
					public readonly float colon_2 = 20.5f;
					public readonly float value_New = 25;

					public Button button = new Button ();
					public class Button
					{

						public readonly float decrease = 54.5f;
						public readonly float increase = 69.5f;

					}

				}

			}

			public Data data = new Data ();
			public class Data
			{

				public Screenshot screenshot = new Screenshot ();
				public class Screenshot
				{

					public readonly float root = -52;
					public readonly float zoom = 20;

				}

				public Slot slot = new Slot ();
				public class Slot
				{

					public readonly float root = 34.5f;
					public readonly float button_Page = 46.5f;
					public readonly float slot_Interval = 14;

				}

			}

		}

	}

	public UI_Menu_World()
	{
	}

	/// <summary>
	/// Run once before any page opens. Init_Main and Init_New assign the ids and allocate the name
	/// and text arrays that the refresh methods index. Init_Data numbers the grid states that
	/// Data_Active and the slot methods compare against.
	/// </summary>
	public void Init ()
	{

		Init_Main ();
		Init_New ();
		Init_Data ();

	}

	/// <summary>
	/// Places the size editor. Titles go at -side and +side. Each of the width and height rows then
	/// runs, in unmirrored order, name, first colon, current value, offset, "new" text, second
	/// colon, new value and the -/+ buttons. Their offsets go from -75 up to 69.5, and each is
	/// scaled by the direction.
	/// </summary>
	private void World_Size_Layout ()
	{

		int _Direction = Global.layout.direction;
		PosSetX (world_Size_Text_Left_Root, MyExtension.Opposite (_layout.position_X._new.size.side) * _Direction);
		Label_Language_Pivot_Array (world_Size_Text_Left_Objs, ref world_Size_Text_Left_Labels, -1, 0);

		PosSetX (world_Size_Text_Right_Root, _layout.position_X._new.size.side * _Direction);
		Label_Language_Pivot_Array (world_Size_Text_Right_Objs, ref world_Size_Text_Right_Labels, right, 0);

		PosSetX (world_Size_Width_Text_Width_Root, MyExtension.Opposite (_layout.position_X._new.size.side) * _Direction);
		Label_Language_Pivot_Array (world_Size_Width_Text_Width_Objs, ref world_Size_Width_Text_Width_Labels, -1, 0);
		PosSetX (world_Size_Height_Text_Height_Root, MyExtension.Opposite (_layout.position_X._new.size.side) * _Direction);
		Label_Language_Pivot_Array (world_Size_Height_Text_Height_Objs, ref world_Size_Height_Text_Height_Labels, -1, 0);

		PosSetX (world_Size_Width_Colon_1_Obj, _layout.position_X._new.size.colon_1 * _Direction);
		PosSetX (world_Size_Height_Colon_1_Obj, _layout.position_X._new.size.colon_1 * _Direction);

		PosSetX (world_Size_Width_Value_Current_Root, _layout.position_X._new.size.value_Current * _Direction);
		Label_Language_Pivot (world_Size_Width_Value_Current_Obj, ref world_Size_Width_Value_Current_Label, -1, 0);
		PosSetX (world_Size_Height_Value_Current_Root, _layout.position_X._new.size.value_Current * _Direction);
		Label_Language_Pivot (world_Size_Height_Value_Current_Obj, ref world_Size_Height_Value_Current_Label, -1, 0);

		PosSetX (world_Size_Width_Value_Offset_Root, _layout.position_X._new.size.value_Offset * _Direction);
		Label_Language_Pivot (world_Size_Width_Value_Offset_Obj, ref world_Size_Width_Value_Offset_Label, -1, 0);
		PosSetX (world_Size_Height_Value_Offset_Root, _layout.position_X._new.size.value_Offset * _Direction);
		Label_Language_Pivot (world_Size_Height_Value_Offset_Obj, ref world_Size_Height_Value_Offset_Label, -1, 0);

		PosSetX (world_Size_Width_Text_New_Root, _layout.position_X._new.size.text_New * _Direction);
		Label_Language_Pivot_Array (world_Size_Width_Text_New_Objs, ref world_Size_Width_Text_New_Labels, right, 0);
		PosSetX (world_Size_Height_Text_New_Root, _layout.position_X._new.size.text_New * _Direction);
		Label_Language_Pivot_Array (world_Size_Height_Text_New_Objs, ref world_Size_Height_Text_New_Labels, right, 0);

		PosSetX (world_Size_Width_Colon_2_Obj, _layout.position_X._new.size.colon_2 * _Direction);
		PosSetX (world_Size_Height_Colon_2_Obj, _layout.position_X._new.size.colon_2 * _Direction);

		PosSetX (world_Size_Width_Value_New_Root, _layout.position_X._new.size.value_New * _Direction);
		Label_Language_Pivot (world_Size_Width_Value_New_Obj, ref world_Size_Width_Value_New_Label, -1, 0);
		PosSetX (world_Size_Height_Value_New_Root, _layout.position_X._new.size.value_New * _Direction);
		Label_Language_Pivot (world_Size_Height_Value_New_Obj, ref world_Size_Height_Value_New_Label, -1, 0);

		PosSetX (world_Size_Button_Width_Decrease, _layout.position_X._new.size.button.decrease * _Direction);
		PosSetX (world_Size_Button_Height_Decrease, _layout.position_X._new.size.button.decrease * _Direction);
		PosSetX (world_Size_Button_Width_Increase, _layout.position_X._new.size.button.increase * _Direction);
		PosSetX (world_Size_Button_Height_Increase, _layout.position_X._new.size.button.increase * _Direction);

	}

	private void World_Size_Refresh ()
	{

		Language_Set (world_Size_Text_Left_Objs, ref world_Size_Text_Left_Labels, _size.texts.set_World_Size);

		string _Text_Size_Max = _size.texts.max;
		string _Size_Width_Max = mag.tile.world_Size.max.width.ToString ();
		string _Size_Height_Max = mag.tile.world_Size.max.height.ToString ();
		string _Format = string.Empty;
		// Builds the max-size string. English joins width and height with " * ", right-aligned
		// languages put height first with " × ", and the rest use width × height. With a 300 by
		// 200 max these give "300 * 200", "200 × 300" and "300 × 200".
		if ( Global.setting.language == _Language.type.english.id )
			_Format = _Size_Width_Max + " * " + _Size_Height_Max;
		else if ( Term_Language_Align_Right () )
			_Format = _Size_Height_Max + " × " + _Size_Width_Max;
		else
			_Format = _Size_Width_Max + " × " + _Size_Height_Max;
		// For right-aligned languages, the max word is passed through String_Language_Fix, placed
		// after the sizes and written straight into the dynamic label. Other languages go through
		// Language_Set with the word first.
		if ( Term_Language_Align_Right () )
		{
			_Text_Size_Max = String_Language_Fix (_Text_Size_Max);
			string _Text_Value_Max = _Format + str_Spacebar + _Text_Size_Max;
			Language_Active (world_Size_Text_Right_Objs, ref world_Size_Text_Right_Labels, -1);
			Label_Text (ref world_Size_Text_Right_Labels [@dynamic], _Text_Value_Max);
		} else
		{
			string _Text_Value_Max = _Text_Size_Max + str_Spacebar + _Format;
			Language_Set (world_Size_Text_Right_Objs, ref world_Size_Text_Right_Labels, _Text_Value_Max);
		}

		Language_Set (world_Size_Width_Text_Width_Objs, ref world_Size_Width_Text_Width_Labels, _size.texts.width);
		Active (world_Size_Width_Colon_1_Obj, true);
		Language_Set (world_Size_Height_Text_Height_Objs, ref world_Size_Height_Text_Height_Labels, _size.texts.height);
		Active (world_Size_Height_Colon_1_Obj, true);

	}

	/// <summary>
	/// Each -/+ sprite shows On while the current value is inside the limit in that direction and
	/// Off at the limit. Decrease compares both axes against the single min, and increase compares
	/// each axis against its own max.
	/// </summary>
	private void World_Size_Button_Refresh ()
	{

		if ( _size.width > mag.tile.world_Size.min )
			Sprite_Refresh (ref world_Size_Button_Size_Sprites [0], mag.ui.menu._button.adjust.sprite_Name.decrease + str_On);
		else
			Sprite_Refresh (ref world_Size_Button_Size_Sprites [0], mag.ui.menu._button.adjust.sprite_Name.decrease + str_Off);
		if ( _size.width < mag.tile.world_Size.max.width )
			Sprite_Refresh (ref world_Size_Button_Size_Sprites [1], mag.ui.menu._button.adjust.sprite_Name.increase + str_On);
		else
			Sprite_Refresh (ref world_Size_Button_Size_Sprites [1], mag.ui.menu._button.adjust.sprite_Name.increase + str_Off);

		if ( _size.height > mag.tile.world_Size.min )
			Sprite_Refresh (ref world_Size_Button_Size_Sprites [2], mag.ui.menu._button.adjust.sprite_Name.decrease + str_On);
		else
			Sprite_Refresh (ref world_Size_Button_Size_Sprites [2], mag.ui.menu._button.adjust.sprite_Name.decrease + str_Off);
		if ( _size.height < mag.tile.world_Size.max.height )
			Sprite_Refresh (ref world_Size_Button_Size_Sprites [3], mag.ui.menu._button.adjust.sprite_Name.increase + str_On);
		else
			Sprite_Refresh (ref world_Size_Button_Size_Sprites [3], mag.ui.menu._button.adjust.sprite_Name.increase + str_Off);

	}

	/// <summary>
	/// Ids come from a counter that starts at -1 and is passed to Order in this sequence. That
	/// sequence sets which index each name and text lands in, and so the on-screen button order in
	/// Main_Refresh.
	/// </summary>
	private void Init_Main ()
	{

		int _Id = -1;
		Order (ref _Id, ref _main.button.id._new);
		Order (ref _Id, ref _main.button.id.save);
		Order (ref _Id, ref _main.button.id.load);
		Order (ref _Id, ref _main.button.id.delete);

		Set (ref _main.button.sprite_Name [_main.button.id._new], _main.button.sprite_Names._new);
		Set (ref _main.button.sprite_Name [_main.button.id.save], _main.button.sprite_Names.save);
		Set (ref _main.button.sprite_Name [_main.button.id.load], _main.button.sprite_Names.load);
		Set (ref _main.button.sprite_Name [_main.button.id.delete], _main.button.sprite_Names.delete);

		Init_Main_Text ();

	}

	/// <summary>
	/// Copies the display strings into the id-indexed text array. It needs the ids from Init_Main:
	/// before that every id is 0, and all four texts would land at index 0.
	/// </summary>
	public void Init_Main_Text ()
	{

		Set (ref _main.button.text [_main.button.id._new], _main.button.texts._new);
		Set (ref _main.button.text [_main.button.id.save], _main.button.texts.save);
		Set (ref _main.button.text [_main.button.id.load], _main.button.texts.load);
		Set (ref _main.button.text [_main.button.id.delete], _main.button.texts.delete);

	}

	/// <summary>
	/// Each page entry follows the same sequence. It closes messages into this page's state,
	/// enables the page's menu panel, sets a back close button and title, hides paging and the
	/// bottom bar as needed, then redraws and plays the tap sound.
	/// </summary>
	public void Main_Menu ()
	{

		mag.ui.message.Disable (_State.menu.world, true);

		mag.ui.menu.Enable (mag.ui.menu._id.button_2);

		mag.ui.menu.Button_Close (mag.ui.menu._close.back);

		mag.ui.menu.Title (_main.title);

		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom_Disable ();
		Active (mag.ui.menu.item_Page_Root, false);

		Main_Refresh ();

		mag.sound.Tap ();

	}

	private void Main_Refresh ()
	{

		mag.ui.menu.Button_2_Layout_Button_4 ();
		// Loops over the menu's button count and reads sprite_Name and text at the same index. The
		// menu therefore must not have more buttons than these four-entry arrays.
		for ( int i = 0; i < mag.ui.menu.button_2_Button_Objs.Length; i ++ )
		{

			Sprite_Refresh (ref mag.ui.menu.button_2_Button_Icon_Sprites [i], _main.button.sprite_Name [i]);
			Language_Set (mag.ui.menu.button_2_Button_Text_Objs [i], ref mag.ui.menu.button_2_Button_Text_Labels [i], _main.button.text [i]);

		}

	}

	private void Init_New ()
	{

		Init_New_Color ();

		int _Id = -1;
		Order (ref _Id, ref _new.button.id.terrain);
		Order (ref _Id, ref _new.button.id.geology);
		Order (ref _Id, ref _new.button.id.size);

		_Id = -1;
		Order (ref _Id, ref _new._terrain.id.plane);
		Order (ref _Id, ref _new._terrain.id.nature);
		// Bumping the counter once more turns the last id into an array length. This relies on
		// Order handing out consecutive ids from the counter. The geology array below is sized the
		// same way.
		_Id ++;
		_new.sprite_Names.terrains = new string[ _Id ];
		Set (ref _new.sprite_Names.terrains [_new._terrain.id.plane], _new.sprite_Names.terrain.plane);
		Set (ref _new.sprite_Names.terrains [_new._terrain.id.nature], _new.sprite_Names.terrain.nature);

		_Id = -1;
		Order (ref _Id, ref _new._geology.id.grass.light);
		Order (ref _Id, ref _new._geology.id.grass.dark);
		Order (ref _Id, ref _new._geology.id.stone);
		Order (ref _Id, ref _new._geology.id.desert);
		Order (ref _Id, ref _new._geology.id.snow);
		Order (ref _Id, ref _new._geology.id.volcano);
		_Id ++;
		_new.sprite_Names.geologys = new string[ _Id ];
		Set (ref _new.sprite_Names.geologys [_new._geology.id.grass.light], _new.sprite_Names.geology.grass.light);
		Set (ref _new.sprite_Names.geologys [_new._geology.id.grass.dark], _new.sprite_Names.geology.grass.dark);
		Set (ref _new.sprite_Names.geologys [_new._geology.id.stone], _new.sprite_Names.geology.stone);
		Set (ref _new.sprite_Names.geologys [_new._geology.id.desert], _new.sprite_Names.geology.desert);
		Set (ref _new.sprite_Names.geologys [_new._geology.id.snow], _new.sprite_Names.geology.snow);
		Set (ref _new.sprite_Names.geologys [_new._geology.id.volcano], _new.sprite_Names.geology.volcano);

		// Builds the jagged per-button text sets from the bitmap and dynamic arrays, sized by the
		// inspector button count, before any page refresh reads them.
		Language_Combine (ref new_Button_Text_Objs, ref new_Button_Text_Labels, ref new_Button_Text_Bitmap_Objs, ref new_Button_Text_Bitmap_Labels, ref new_Button_Text_Dynamic_Objs, ref new_Button_Text_Dynamic_Labels, new_Button_Objs.Length);
		// Sized by the inspector button count. That count must be at least three, so that the
		// terrain, geology and size ids all fit when Init_New_Text writes to them.
		_new.button.text = new string[ new_Button_Objs.Length ];

		Init_New_Text ();

	}

	/// <summary>
	/// Reads mag.bg period colours at init time, so mag.bg must already hold them when Init runs.
	/// </summary>
	private void Init_New_Color ()
	{

		_new._color.morning.bg = mag.bg.period._type.morning.standard.color_;
		_new._color.morning.shader = mag.bg.period._type.morning.standard.shader;
		_new._color.twilight.bg = mag.bg.period._type.twilight.standard.color_;
		_new._color.twilight.shader = mag.bg.period._type.twilight.standard.shader;
		_new._color.night.bg = mag.bg.period._type.night.standard.color_;
		_new._color.night.shader = mag.bg.period._type.night.standard.shader;

	}

	public void Init_New_Text ()
	{

		Set (ref _new.button.text [_new.button.id.terrain], _new.button.texts.terrain);
		Set (ref _new.button.text [_new.button.id.geology], _new.button.texts.geology);
		Set (ref _new.button.text [_new.button.id.size], _new.button.texts.size);

	}

	public void New_Main (bool Is_Default = false)
	{

		mag.ui.message.Disable (_State.menu._world._new.main, true);

		mag.ui.menu.Enable (mag.ui.menu._id.world_New.main);

		mag.ui.menu.Button_Close (mag.ui.menu._close.back);

		mag.ui.menu.Title (_new.title);

		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom (_new.bottom_Button.position, _new.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On ();
		Active (mag.ui.menu.item_Page_Root, false);

		// With Is_Default, the size starts from the current world's size, clamped to the max on
		// each axis. Otherwise _size keeps the last chosen values, so coming back from the size
		// page keeps the edits.
		if ( Is_Default == true )
		{

			Set (ref _size.width, mag.tile.world_Size.width);
			Set (ref _size.height, mag.tile.world_Size.height);
			if ( _size.width > mag.tile.world_Size.max.width )
				Set (ref _size.width, mag.tile.world_Size.max.width);
			if ( _size.height > mag.tile.world_Size.max.height )
				Set (ref _size.height, mag.tile.world_Size.max.height);

		}

		New_Main_Layout ();
		New_Main_Refresh ();

		mag.sound.Tap ();

	}

	private void New_Main_Layout ()
	{

		int _Direction = Global.layout.direction;

		PosSetX (new_Button_Root, - _layout.position_X._new.main.side * _Direction);
		PosSetX (new_Right_Root, _layout.position_X._new.main.side * _Direction);
		PosSetX (new_Size_Text_Root, _layout.position_X._new.main.size.name * _Direction);
		PosSetX (new_Size_Value_Root, _layout.position_X._new.main.size.value * _Direction);
		// Value labels pivot toward the side their text grows from: right when the direction
		// equals right, left otherwise. PosSetX_Array then puts their x at 0 so the pivot alone
		// sets the alignment. The background's x scale takes the direction, which mirrors it.
		if ( _Direction == right )
		{

			new_Size_Width_Value_Label.pivot = UIWidget.Pivot.Right;
			new_Size_Height_Value_Label.pivot = UIWidget.Pivot.Right;

		} else
		{

			new_Size_Width_Value_Label.pivot = UIWidget.Pivot.Left;
			new_Size_Height_Value_Label.pivot = UIWidget.Pivot.Left;

		}
		PosSetX_Array (new_Size_Value_Objs, 0);
		ScaleSetX (new_Size_Bg_Obj, _Direction);

	}

	private void New_Main_Refresh ()
	{

		Language_Set_Array (new_Button_Text_Objs, ref new_Button_Text_Labels, _new.button.text);
		Language_Set (new_Size_Width_Text_Objs, ref new_Size_Width_Text_Labels, _new.texts.width);
		Language_Set (new_Size_Height_Text_Objs, ref new_Size_Height_Text_Labels, _new.texts.height);
		Language_Set (new_Button_Default_Text_Objs, ref new_Button_Default_Text_Labels, _new.texts._default);

		// The value part is split out because Input_New_Main_Default redraws it alone, without the
		// static labels.
		New_Main_Refresh_Value ();

	}

	private void New_Main_Refresh_Value ()
	{

		// Preview name is root + geology suffix + terrain suffix. Global.world.geology and
		// Global.world.terrain must be valid ids for these arrays, or the lookup goes out of
		// range.
		string _Sprite_Name = _new.sprite_Names.root;
		String_Add (ref _Sprite_Name, _new.sprite_Names.geologys [Global.world.geology]);
		String_Add (ref _Sprite_Name, _new.sprite_Names.terrains [Global.world.terrain]);
		Sprite_Refresh (ref new_Preview_Main_Sprite, _Sprite_Name);

		// Every geology except volcano shows the morning colours; volcano shows twilight.
		if ( Global.world.geology != _new._geology.id.volcano )
		{

			Sprite_Color (ref new_Preview_Bg_Color_Sprite, _new._color.morning.bg);
			Sprite_Color (ref new_Preview_Shader_Sprite, _new._color.morning.shader);

		} else
		{

			Sprite_Color (ref new_Preview_Bg_Color_Sprite, _new._color.twilight.bg);
			Sprite_Color (ref new_Preview_Shader_Sprite, _new._color.twilight.shader);

		}

		Label_Text (ref new_Size_Width_Value_Label, _size.width.ToString ());
		Label_Text (ref new_Size_Height_Value_Label, _size.height.ToString ());

	}

	/// <summary>
	/// Resets terrain, geology and size to their defaults, then redraws only the preview and the
	/// size values, because the static labels do not change.
	/// </summary>
	public void Input_New_Main_Default ()
	{

		New_Main_Default ();
		New_Main_Refresh_Value ();

		mag.sound.Tap ();

	}

	private void New_Main_Default ()
	{

		New_Main_Default_Terrain ();
		New_Main_Default_Size ();

	}

	private void New_Main_Default_Terrain ()
	{

		// Defaults are nature terrain and light grass geology. Each call passes both the
		// preference key and the Global.world field, so the stored choice and the live choice move
		// together.
		PlayerPrefs_Save (Global._data_Name.world_New.terrain, ref Global.world.terrain, _new._terrain.id.nature);
		PlayerPrefs_Save (Global._data_Name.world_New.geology, ref Global.world.geology, _new._geology.id.grass.light);

	}

	private void New_Main_Default_Size ()
	{

		// Uses the standard size, unlike New_Main(true), which starts from the current world's
		// size.
		Set (ref _size.width, mag.tile.world_Size.standard.width);
		Set (ref _size.height, mag.tile.world_Size.standard.height);

	}

	public void Input_New_Confirm ()
	{

		mag.ui.message.Confirm (_State.menu._world._new.confirm, _new.messages.confirm.title, _new.messages.confirm.content);

		mag.sound.Tap ();

	}

	public void Input_New_Confirm_Yes ()
	{

		// The chosen size is flagged as selected and written into Global.world.size before any
		// teardown starts.
		True (ref Global.world.size.is_Select);
		Set (ref Global.world.size.width, _size.width);
		Set (ref Global.world.size.height, _size.height);

		// Recording, camera, music and background sound are stopped first. In single mode loading
		// starts right away. In a multiplayer session only the disconnect is started, with the
		// new-world state, and loading is not started here.
		mag.ui.gameplay.video.Check__Record__Close ();
		mag.bg.camera.Check__Camera__Close ();
		mag.sound.Tap ();
		mag.sound.Bgm__Gameplay__Stop ();
		mag.bg.Sound__Disable ();

		if ( mag.multi.Term_Single_Mode () )
			New_Start ();
		else
			mag.multi.Disconnect_Initiative (mag.multi._disconnect.states.world._new);

	}

	public void Input_New_Confirm_No ()
	{

		mag.ui.message.Disable (_State.menu._world._new.main, true);
		mag.sound.Tap ();

	}

	public void New_Start ()
	{

		// Opens the loading screen in its new-world state. Input_New_Confirm_Yes calls this
		// directly in single mode.
		mag.ui.loading.In (mag.ui.loading.states._new);

	}

	public void New_Terrain ()
	{

		mag.ui.message.Disable (_State.menu._world._new.terrain, true);

		mag.ui.menu.Enable (mag.ui.menu._id.world_New.terrain);

		mag.ui.menu.Button_Close (mag.ui.menu._close.back);

		mag.ui.menu.Title (_new.title);

		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom (_new.bottom_Button.position, _new.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On ();
		Active (mag.ui.menu.item_Page_Root, false);

		// Layout must come before the refresh, because the cursor copies the x of the selected
		// terrain button.
		New_Terrain_Layout ();
		Active (new_Terrain_Cursor_Obj, true);
		New_Terrain_Refresh ();

		mag.sound.Tap ();

	}

	private void New_Terrain_Layout ()
	{

		int _Direction = Global.layout.direction;
		PosSetX (new_Terrain_Button_Objs [0], - _layout.position_X._new.terrain.button * _Direction);
		PosSetX (new_Terrain_Button_Objs [1], _layout.position_X._new.terrain.button * _Direction);

	}

	private void New_Terrain_Refresh ()
	{

		Language_Set (new_Terrain_Text_Objs, ref new_Terrain_Text_Labels, _new._terrain.text);

		// The geology part is fixed and each button adds its own terrain suffix. With stone
		// geology, the plane button shows "UI_Menu_World_New_Preview_Stone_Plane".
		string _Sprite_Name = _new.sprite_Names.root + _new.sprite_Names.geologys [Global.world.geology];
		Sprite_Refresh (ref new_Terrain_Button_Main_Sprites [_new._terrain.id.plane], _Sprite_Name + _new.sprite_Names.terrain.plane);
		Sprite_Refresh (ref new_Terrain_Button_Main_Sprites [_new._terrain.id.nature], _Sprite_Name + _new.sprite_Names.terrain.nature);

		if ( Global.world.geology != _new._geology.id.volcano )
		{

			Sprite_Color_Array (ref new_Terrain_Button_Bg_Color_Sprites, _new._color.morning.bg);
			Sprite_Color_Array (ref new_Terrain_Button_Shader_Sprites, _new._color.morning.shader);

		} else
		{

			Sprite_Color_Array (ref new_Terrain_Button_Bg_Color_Sprites, _new._color.twilight.bg);
			Sprite_Color_Array (ref new_Terrain_Button_Shader_Sprites, _new._color.twilight.shader);

		}

		New_Terrain_Refresh_Set ();

	}

	private void New_Terrain_Refresh_Set ()
	{

		// Moves the cursor onto the button of the current terrain id. The buttons must already be
		// placed for it to land on the right one.
		PosSetX (new_Terrain_Cursor_Obj, MyExtension.PosX (new_Terrain_Button_Objs [Global.world.terrain]));

	}

	public void Input_New_Terrain (int Id)
	{

		// Stores the choice and moves the cursor only when it changes. Tapping the button that is
		// already chosen only plays the tap sound.
		if ( Global.world.terrain != Id )
		{

			PlayerPrefs_Save (Global._data_Name.world_New.terrain, ref Global.world.terrain, Id);
			New_Terrain_Refresh_Set ();

		}

		mag.sound.Tap ();

	}

	public void New_Geology ()
	{

		mag.ui.message.Disable (_State.menu._world._new.geology, true);

		mag.ui.menu.Enable (mag.ui.menu._id.world_New.geology);

		mag.ui.menu.Button_Close (mag.ui.menu._close.back);

		mag.ui.menu.Title (_new.title);

		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom (_new.bottom_Button.position, _new.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On ();
		Active (mag.ui.menu.item_Page_Root, false);

		New_Geology_Layout ();
		Active (new_Geology_Cursor_Obj, true);
		New_Geology_Refresh ();

		mag.sound.Tap ();

	}

	private void New_Geology_Layout ()
	{

		int _Direction = Global.layout.direction;
		// Centres the buttons around 0. With six buttons 17 apart, assuming Half halves and
		// Opposite negates, the start is -(5 * 17) / 2 = -42.5, giving -42.5, -25.5, -8.5, 8.5,
		// 25.5 and 42.5 before the direction is applied.
		float _Start_X = MyExtension.Opposite (MyExtension.Half ((new_Geology_Button_Objs.Length - 1) * _layout.position_X._new.geology.button_Interval));
		for ( int i = 0; i < new_Geology_Button_Objs.Length; i ++ )
		{

			float _Pos_X = (_Start_X + i * _layout.position_X._new.geology.button_Interval) * _Direction;
			PosSetX (new_Geology_Button_Objs [i], _Pos_X);

		}

	}

	private void New_Geology_Refresh ()
	{

		Language_Set (new_Geology_Text_Objs, ref new_Geology_Text_Labels, _new._geology.text);

		New_Geology_Refresh_Set ();

	}

	private void New_Geology_Refresh_Set ()
	{

		// The cursor takes the x of the button for the current geology id. New_Geology lays the
		// buttons out first, so the cursor lands on its final spot.
		PosSetX (new_Geology_Cursor_Obj, MyExtension.PosX (new_Geology_Button_Objs [Global.world.geology]));

	}

	public void Input_New_Geology (int Id)
	{

		// As with terrain, only a real change is stored and moves the cursor. The tap sound plays
		// either way.
		if ( Global.world.geology != Id )
		{

			PlayerPrefs_Save (Global._data_Name.world_New.geology, ref Global.world.geology, Id);
			New_Geology_Refresh_Set ();

		}

		mag.sound.Tap ();

	}

	public void New_Size ()
	{

		mag.ui.message.Disable (_State.menu._world._new.size, true);

		mag.ui.menu.Enable (mag.ui.menu._id.world_Size);

		mag.ui.menu.Button_Close (mag.ui.menu._close.back);

		mag.ui.menu.Title (_new.title);

		mag.ui.menu.Page_Disable ();
		// The size page uses its own bottom position (45) with the shared OK text. It lays out
		// before refreshing so the labels land on their final columns.
		mag.ui.menu.Bottom (_new.size.bottom_Button.position, _new.bottom_Button.text);
		mag.ui.menu.Bottom_Button_On ();
		Active (mag.ui.menu.item_Page_Root, false);

		World_Size_Layout ();
		New_Size_Refresh ();

		mag.sound.Tap ();

	}

	private void New_Size_Refresh ()
	{

		World_Size_Refresh ();

		// This page shows only the current width and height. The offset, "new" text, second colon
		// and new value of each row belong to the same widget set but stay hidden here.
		Active (world_Size_Width_Value_Current_Obj, true);
		Label_Text (ref world_Size_Width_Value_Current_Label, _size.width.ToString ());
		Active (world_Size_Width_Value_Offset_Obj, false);

		Active (world_Size_Width_Text_New_Root, false);
		Active (world_Size_Width_Colon_2_Obj, false);
		Active (world_Size_Width_Value_New_Obj, false);

		Active (world_Size_Height_Value_Current_Obj, true);
		Label_Text (ref world_Size_Height_Value_Current_Label, _size.height.ToString ());
		Active (world_Size_Height_Value_Offset_Obj, false);

		Active (world_Size_Height_Text_New_Root, false);
		Active (world_Size_Height_Colon_2_Obj, false);
		Active (world_Size_Height_Value_New_Obj, false);

		New_Size_Refresh_Value ();

	}

	private void New_Size_Refresh_Value ()
	{

		// Redraws only the two numbers and the -/+ sprites, which is all that a size tap can
		// change.
		Label_Text (ref world_Size_Width_Value_Current_Label, _size.width.ToString ());
		Label_Text (ref world_Size_Height_Value_Current_Label, _size.height.ToString ());

		World_Size_Button_Refresh ();

	}

	public void Input_New_Size_Change (int Type, int Value)
	{

		bool _Is_Change = false;
		// Any Type other than width_int is taken as height, and any Value other than decrease_int
		// as increase.
		if ( Type == width_int )
		{

			if ( Value == decrease_int )
			{

				// Each tap moves by 100 and is refused if the result would leave the allowed
				// range. With a min of 100 and width 200, decrease gives 100 and is kept. A second
				// decrease would give 0, so width stays at 100.
				int _Result = _size.width - _size.size_Toggle_Per;
				if ( _Result >= mag.tile.world_Size.min )
				{

					Set (ref _size.width, _Result);
					True (ref _Is_Change);

				}

			} else
			{

				int _Result = _size.width + _size.size_Toggle_Per;
				if ( _Result <= mag.tile.world_Size.max.width )
				{

					Set (ref _size.width, _Result);
					True (ref _Is_Change);

				}

			}

		} else
		{

			if ( Value == decrease_int )
			{

				int _Result = _size.height - _size.size_Toggle_Per;
				if ( _Result >= mag.tile.world_Size.min )
				{

					Set (ref _size.height, _Result);
					Active (ref _Is_Change, true);

				}

			} else
			{

				int _Result = _size.height + _size.size_Toggle_Per;
				if ( _Result <= mag.tile.world_Size.max.height )
				{

					Set (ref _size.height, _Result);
					Active (ref _Is_Change, true);

				}

			}

		}

		// Redraws only when a value actually changed; the tap sound plays either way.
		if ( _Is_Change == true )
			New_Size_Refresh_Value ();

		mag.sound.Tap ();

	}

	private void Init_Data ()
	{

		// Numbers the five grid states in this order. Every check in this class compares state for
		// equality, so only the values being distinct matters.
		int _Id = -1;
		Order (ref _Id, ref worlds.states.save);
		Order (ref _Id, ref worlds.states.load);
		Order (ref _Id, ref worlds.states.delete);
		Order (ref _Id, ref worlds.states.cloud.upload);
		Order (ref _Id, ref worlds.states.cloud.download);

	}

	public void Data_Active (int State)
	{

		Set (ref worlds.state, State);

		// The cloud states match none of these branches, so they close messages with state 0 and
		// are left with an empty title.
		int _Message_State = 0;
		if ( worlds.state == worlds.states.save )
			Set (ref _Message_State, _State.menu._world.save);
		else if ( worlds.state == worlds.states.load )
			Set (ref _Message_State, _State.menu._world.load);
		else if ( worlds.state == worlds.states.delete )
			Set (ref _Message_State, _State.menu._world.delete);
		mag.ui.message.Disable (_Message_State, true);

		mag.ui.menu.Enable (mag.ui.menu._id.data);

		mag.ui.menu.Button_Close (mag.ui.menu._close.back);

		string _Title = string.Empty;
		if ( worlds.state == worlds.states.save )
			Set (ref _Title, worlds.title.save);
		else if ( worlds.state == worlds.states.load )
			Set (ref _Title, worlds.title.load);
		else if ( worlds.state == worlds.states.delete )
			Set (ref _Title, worlds.title.delete);
		mag.ui.menu.Title (_Title);

		mag.ui.menu.Page_Disable ();
		// Bottom bar sits at the slot page position with the OK text. Data_Slot_Reset below
		// switches its button off until a slot is picked.
		mag.ui.menu.Bottom (worlds.bottom_Button.position, _new.bottom_Button.text);
		Active (mag.ui.menu.item_Page_Root, false);

		// Reset runs before the redraw, so the previous selection, cursor and snapshot are cleared
		// before the cells are drawn.
		Data_Layout ();
		Data_Slot_Reset ();
		Data_Slot_Refresh ();

		mag.sound.Tap ();

	}

	public void Data_Layout ()
	{

		int _Direction = Global.layout.direction;

		PosSetX (data_Snapshot_Root, _layout.position_X.data.screenshot.root * _Direction);
		PosSetX (data__Snapshot__Zoom__Root, _layout.position_X.data.screenshot.zoom * _Direction);

		PosSetX (data_Slot_Root, _layout.position_X.data.slot.root * _Direction);
		Layout_Page_Button (data__Button__Page__Roots, data__Button__Page__Objs, _layout.position_X.data.slot.button_Page);
		// Centres one group of columns. For example, with 15 cells each group has 15 / 3 = 5
		// columns, the start is 5 / 2 = 2 intervals left, and the columns land at -28, -14, 0, 14
		// and 28 (times the direction) with an interval of 14.
		float _Start_X = data_Slot_Objs.Length / 3 / 2 * MyExtension.Opposite (_layout.position_X.data.slot.slot_Interval) * _Direction;
		for ( int i = 0; i < data_Slot_Objs.Length; i ++ )
		{

			int _Id = i;
			// _Id becomes the column index: cells past the first group wrap with modulo, so cells
			// i, i + n and i + 2n share one x.
			if ( _Id >= data_Slot_Objs.Length / 3 )
				_Id %= data_Slot_Objs.Length / 3;
			float _Pos_X = _Start_X + _layout.position_X.data.slot.slot_Interval * _Id * _Direction;
			PosSetX (data_Slot_Objs [i], _Pos_X);

		}

	}

	public void Data_Slot_Refresh ()
	{

		int _Page = Data_Slot_Page ();
		bool _Is_Check_Key = Data_Slot_Check_Key ();
		bool _Is_Adder = false;
		// The last visible id is the owned slot count, plus one adder cell while below id_Max and
		// outside the cloud states. For example, 15 owned slots give a last id of 16, and the
		// sixteenth cell shows the add sprite.
		int _Max_Slot_Id = Global._data.slot_Number;
		if ( Global._data.slot_Number < worlds.slot.id_Max && worlds.state != worlds.states.cloud.upload && worlds.state != worlds.states.cloud.download )
		{

			True (ref _Is_Adder);
			_Max_Slot_Id ++;

		} else
			False (ref _Is_Adder);

		for ( int i = 0; i < data_Slot_Objs.Length; i ++ )
		{

			int _Slot_Id = Data_Slot_To_Id (i, _Page);
			// Cells past the last id are hidden. Owned slots show their number, and the adder cell
			// shows the add sprite with its label hidden.
			if ( _Slot_Id <= _Max_Slot_Id )
			{

				Active (data_Slot_Objs [i], true);
				
				if ( _Is_Adder == false || _Slot_Id <= Global._data.slot_Number )
				{

					Active (data_Slot_Label_Objs [i], true);
					Label_Text (ref data_Slot_Labels [i], _Slot_Id.ToString ());
					if ( _Slot_Id.ToString ().Length > 2 )
					{

						int _Length = _Slot_Id.ToString ().Length - 2;
						ScaleSet (data_Slot_Label_Objs [i], worlds.slot.label_Size.standard - worlds.slot.label_Size.offset * _Length);

					} else
						ScaleSet (data_Slot_Label_Objs [i], worlds.slot.label_Size.standard);
					// A slot that counts as having data gets an orange label and the on sprite;
					// otherwise it gets a brown label and the off sprite.
					if ( Term_Data_Slot_Have_Data (_Is_Check_Key, _Slot_Id) == true )
					{

						Label_Color (ref data_Slot_Labels [i], _Palette._orange.b._1);
						Sprite_Refresh (ref data_Slot_Sprites [i], worlds.slot.sprite_Name.slot_On);

					} else
					{

						Label_Color (ref data_Slot_Labels [i], _Palette._brown.b._1);
						Sprite_Refresh (ref data_Slot_Sprites [i], worlds.slot.sprite_Name.slot_Off);

					}

				} else if ( _Is_Adder == true && _Slot_Id > Global._data.slot_Number )
				{

					Active (data_Slot_Label_Objs [i], false);
					Sprite_Refresh (ref data_Slot_Sprites [i], worlds.slot.sprite_Name.slot_Add);

				}

			} else
				Active (data_Slot_Objs [i], false);

		}

		// Page count rounds up over the last id. For example, last id 16 with 15 cells per page
		// gives ceil(16 / 15) = 2 pages.
		int _Max_Page = Mathf.CeilToInt ((float)_Max_Slot_Id / data_Slot_Objs.Length);
		mag.ui.menu.Page_Button_Check (_Page, _Max_Page, data__Button__Page__Roots);

	}

	private int Data_Slot_Page ()
	{

		// Pages are 1-based, as Data_Slot_To_Id counts them. Each local state reads its own stored
		// page and each cloud state reads its network object's page; an unknown state gives 0.
		int _Page = 0;
		if ( worlds.state == worlds.states.save )
			Set (ref _Page, Global._data.page.save);
		else if ( worlds.state == worlds.states.load )
			Set (ref _Page, Global._data.page.load);
		else if ( worlds.state == worlds.states.delete )
			Set (ref _Page, Global._data.page.delete);
		else if ( worlds.state == worlds.states.cloud.upload )
			Set (ref _Page, mag.network.single.world_Cloud.share._select.page);
		else if ( worlds.state == worlds.states.cloud.download )
			Set (ref _Page, mag.network.single.world_Cloud.download._data.page);

		return _Page;

	}

	private bool Data_Slot_Check_Key ()
	{

		// Save and cloud download skip the file check, so every cell in those states draws as
		// having data. Load, delete and upload check the files.
		if ( worlds.state == worlds.states.save )
			return false;
		else if ( worlds.state == worlds.states.load )
			return true;
		else if ( worlds.state == worlds.states.delete )
			return true;
		else if ( worlds.state == worlds.states.cloud.upload )
			return true;
		else if ( worlds.state == worlds.states.cloud.download )
			return false;

		return false;

	}

	private bool Term_Data_Slot_Have_Data (bool Is_Check_Key, int Id)
	{

		// Returns true without touching disk when no check is asked for, or when the state matches
		// neither branch. Upload uses the stricter check, which also needs the player-position and
		// snapshot files.
		if ( Is_Check_Key == true )
		{

			if ( worlds.state == worlds.states.save || worlds.state == worlds.states.load || worlds.state == worlds.states.delete || worlds.state == worlds.states.cloud.download )
				return Slot__Exist__Check (Id);
			else if ( worlds.state == worlds.states.cloud.upload )
				return Slot__Exist__Check__World_Cloud__Upload (Id);

		}

		return true;

	}

	private int Data_Slot_To_Id (int Id_Origin, int Page)
	{

		// Maps a cell on a page to a 1-based slot number. Cell 0 on page 1 is slot 1, and with 15
		// cells cell 0 on page 2 is slot 16.
		return Id_Origin + 1 + (Page - 1) * data_Slot_Objs.Length;

	}

	public void Input_Data_Page (ref int Page, int Toggle, bool Is_Check_Key)
	{

		// Page is the caller's stored page field. Changing it through the ref is what
		// Data_Slot_Page reads back during the redraw, so the caller must pass the field that
		// belongs to the current state. The reset after the redraw drops any selection from the
		// old page.
		Page = Page + Toggle;
		Data_Slot_Refresh ();
		Data_Slot_Reset ();

		mag.sound.Tap ();

	}

	public void Data_Slot_Reset ()
	{

		// Returns the preview to its empty look with the select-data prompt, hides the size label,
		// clears the selection to 0 and switches the bottom button off, so confirming needs a new
		// tap.
		Active (data__Snapshot__Zoom__Root, false);
		Active (data_Snapshot_Texture_Obj, false);
		Active (data_Snapshot_Empty_Obj, true);
		Active (data_Snapshot_Text_Root, true);
		Language_Set (data_Snapshot_Text_Objs, ref data_Snapshot_Text_Labels, worlds.screenshot._text.select_Data);

		Active (data_World_Size_Label_Obj, false);

		Zero (ref worlds.slot.id_Select);
		Active (data_Cursor, false);

		mag.ui.menu.Bottom_Button_Off ();

	}

	public void Input_Data_Slot (int Id)
	{

		// Id is the cell index on the current page. It is kept so Input_Data_Slot_Add_Buy can
		// place the unlock effect on that cell.
		Set (ref worlds.slot.slot_Id, Id);

		int _Page = Data_Slot_Page ();
		bool _Is_Check_Key = Data_Slot_Check_Key ();

		int _Slot_Id = Data_Slot_To_Id (Id, _Page);
		// For an owned slot, save and cloud download may pick any slot, while other states need
		// the slot's files to exist. A tap on an unusable slot is silent. Ids past the owned count
		// are the adder cell, which opens the buy prompt except in the cloud states.
		if ( _Slot_Id <= Global._data.slot_Number )
		{

			bool _Is_Exist = Slot__Exist__Check (_Slot_Id);
			if ( worlds.state == worlds.states.save || worlds.state == worlds.states.cloud.download || _Is_Exist == true )
			{

				// Tapping the slot that is already selected changes nothing and only plays the tap
				// sound.
				if ( worlds.slot.id_Select != _Slot_Id )
				{

					Set (ref worlds.slot.id_Select, _Slot_Id);
					Active (data_Cursor, true);
					// The cursor is reparented to the tapped cell and moved to its origin, so it
					// sits on that cell.
					ParentSet (data_Cursor, data_Slot_Objs [Id]);
					PosSet (data_Cursor, 0, 0);
					mag.ui.menu.Bottom_Button_On ();

					if ( _Is_Exist == true )
					{

						Data_Slot_Snapshot (_Slot_Id);

						// Data_Slot_Snapshot also increments the counter when the snapshot file
						// exists, so such a slot adds two per selection and reaches 20 after ten
						// selections.
						worlds.screenshot.counter ++;
						if ( worlds.screenshot.counter >= worlds.screenshot.counter_Max )
						{

							Zero (ref worlds.screenshot.counter);
							Resources.UnloadUnusedAssets ();

						}

					} else
					{

						Data_Slot_Data_Disable ();
						Active (data_World_Size_Label_Obj, false);

					}

				}

				mag.sound.Tap ();

			}

		} else if ( worlds.state != worlds.states.cloud.upload && worlds.state != worlds.states.cloud.download )
			Data_Slot_Add_Confirm ();

	}

	private void Data_Slot_Snapshot (int Id)
	{

		// Shows the snapshot if its file exists, otherwise the no-snapshot prompt. It then reads
		// the size file and shows the two sizes joined by " * " in the order
		// String_Combine_Layout_Direction chooses, hiding the label when the size cannot be read.
		string _Path = mag.data.snapshot.Path (Id);
		Snapshot_Read (_Path);
		if ( File_Exist (_Path) == true )
			worlds.screenshot.counter ++;
		else
			Data_Slot_Snapshot_Disable ();

		string _World_Size_Path = mag.data.File__Path__World_Size (Id);
		int _World_Size_X = 0;
		int _World_Size_Y = 0;
		if ( mag.data.Term__World_Size (ref _World_Size_X, ref _World_Size_Y, _World_Size_Path) == true )
		{

			Active (data_World_Size_Label_Obj, true);
			string _Text = String_Combine_Layout_Direction (_World_Size_X.ToString (), " * ", _World_Size_Y.ToString ());
			Label_Text (ref data_World_Size_Label, _Text);

		} else
			Active (data_World_Size_Label_Obj, false);

	}

	private void Data_Slot_Snapshot_Disable ()
	{

		Active (data__Snapshot__Zoom__Root, false);
		Active (data_Snapshot_Texture_Obj, false);
		Active (data_Snapshot_Empty_Obj, true);
		Active (data_Snapshot_Text_Root, true);
		Language_Set (data_Snapshot_Text_Objs, ref data_Snapshot_Text_Labels, worlds.screenshot._text.no_Snapshot);

	}

	private void Data_Slot_Data_Disable ()
	{

		Active (data__Snapshot__Zoom__Root, false);
		Active (data_Snapshot_Texture_Obj, false);
		Active (data_Snapshot_Empty_Obj, true);
		Active (data_Snapshot_Text_Root, true);
		Language_Set (data_Snapshot_Text_Objs, ref data_Snapshot_Text_Labels, worlds.screenshot._text.no_Data);

	}

	private void Data_Slot_Add_Confirm ()
	{
		
		// Opens the buy prompt and shows the currency display. The tapped cell index stays in
		// worlds.slot.slot_Id for the effect.
		mag.ui.message.Buy (_State.menu._world.slot.buy);

		mag.ui.currency.Enable ();

		mag.sound.Tap ();

	}

	public void Input_Data_Slot_Add_Buy ()
	{

		// Buying needs at least add_Price (1) candy. The price is taken, the slot count is raised
		// and stored, the unlock effect is placed at the grid root plus the tapped cell's
		// position, and the screen is rebuilt for the current state.
		if ( Global.currency.candy >= worlds.slot.add_Price )
		{
			mag.ui.currency.Change (MyExtension.Opposite (worlds.slot.add_Price), true);
			Global._data.slot_Number ++;
			PlayerPrefs_Save (Global._data_Name.data.slot_Number, Global._data.slot_Number);

			Vector2 _Vector = MyExtension.PosXY (data_Slot_Root) + MyExtension.PosXY (data_Slot_Objs [ worlds.slot.slot_Id ]);
			mag.ui.eff._Set (mag.ui.eff._id.unlock_Slot, _Vector);

			mag.sound.Tile__Add ();

			Data_Slot_Add_Close ();

		} else
			Data_Slot_Add_Candy_Not_Enough ();

	}

	public void Input_Data_Slot_Add_Close ()
	{

		Data_Slot_Add_Close ();

		mag.sound.Tap ();

	}

	private void Data_Slot_Add_Close ()
	{

		// Re-enters the current local state through Data_Active, which resets the selection and
		// redraws the grid with the new slot. The cloud states have no branch here, and the buy
		// prompt is not offered in them.
		if ( worlds.state == worlds.states.save )
			Save ();
		else if ( worlds.state == worlds.states.load )
			Load ();
		else if ( worlds.state == worlds.states.delete )
			Delete ();

	}

	private void Data_Slot_Add_Candy_Not_Enough ()
	{

		mag.ui.message.Confirm (_State.menu._world.slot.candy_Not_Enough, mag.ui.message.unlock.texts.candy_Not_Enough.title, mag.ui.message.unlock.texts.candy_Not_Enough.content);

		mag.sound.Tap ();

	}

	public void Data_Slot_Add_Candy_Not_Enough_Yes ()
	{

		// Tells the get-candy screen which local state the player came from; any other state
		// leaves it at 0.
		int _Get_Candy_States = 0;
		if ( worlds.state == worlds.states.save )
			Set (ref _Get_Candy_States, mag.ui.menu.get_Candy.states.world.save);
		else if ( worlds.state == worlds.states.load )
			Set (ref _Get_Candy_States, mag.ui.menu.get_Candy.states.world.load);
		else if ( worlds.state == worlds.states.delete )
			Set (ref _Get_Candy_States, mag.ui.menu.get_Candy.states.world.delete);

		mag.ui.menu.get_Candy.Activate (_Get_Candy_States);

		mag.sound.Tap ();

	}

	public void Data_Slot_Add_Candy_Not_Enough_No ()
	{

		// Declining goes back to the buy prompt rather than to the grid.
		Data_Slot_Add_Confirm ();

		mag.sound.Tap ();

	}

	public bool Slot__Exist__Check (int Id)
	{

		// Ids below 1 are never a slot. The slot's directory path is stored in
		// mag.data._key.directory.path as a side effect, so each call overwrites it and the last
		// id checked wins. That includes the per-cell calls in Data_Slot_Refresh. A slot exists
		// when both its directory and its world-size file are present.
		if ( Id > 0 )
		{

			Set (ref mag.data._key.directory.path, mag.data.Directory__New (Id));
			if ( Directory_Exist (mag.data._key.directory.path) == true && File_Exist (mag.data.File__Path__World_Size (Id)) == true )
				return true;

		}

		return false;

	}

	public bool Slot__Exist__Check__World_Cloud__Upload (int Id)
	{

		// Stores the same shared path as Slot__Exist__Check. Upload also needs the player-position
		// file and the snapshot file.
		if ( Id > 0 )
		{

			Set (ref mag.data._key.directory.path, mag.data.Directory__New (Id));
			if ( Directory_Exist (mag.data._key.directory.path) == true && File_Exist (mag.data.File__Path__World_Size (Id)) == true && File_Exist (mag.data.File__Path__Player_Position (Id)) == true && File_Exist (mag.data.snapshot.Path (Id)) == true )
				return true;

		}

		return false;

	}

	public void Save ()
	{

		// Opens the grid in save state. Load and Delete below do the same for their states.
		Data_Active (worlds.states.save);

	}

	public void Save_Ready (ref bool Is_Effect)
	{

		// An occupied slot asks before it is replaced. An empty one starts saving at once and
		// clears the caller's Is_Effect.
		if ( Slot__Exist__Check (worlds.slot.id_Select) == true )
			Save_Confirm ();
		else
		{

			False (ref Is_Effect);
			Save_Start ();

		}

	}

	private void Save_Start ()
	{

		// Shows the saving progress and starts the snapshot for the selected slot.
		mag.ui.message.Progress (worlds._text.save.progress, false);

		mag.data.snapshot._Start (worlds.slot.id_Select);

	}

	private void Save_Confirm ()
	{
		
		mag.ui.message.Confirm (_State.menu._world.save_Confirm, worlds._text.save.confirm.title, worlds._text.save.confirm.content);

		mag.sound.Tap ();

	}

	public void Input_Save_Confirm_Yes ()
	{

		mag.ui.message.Progress (worlds._text.save.progress, false);

		// Replacing starts mag.data.delete on the slot with its save state, rather than the
		// snapshot that Save_Start uses.
		mag.data.delete._Start (worlds.slot.id_Select, mag.data.delete.__state.save);

		mag.sound.Tap ();

	}

	public void Input_Save_Confirm_No ()
	{

		mag.ui.message.Disable (_State.menu._world.save, true);

		mag.sound.Tap ();

	}

	public void Save_Success ()
	{

		// Redraws the selected slot's snapshot and size like Data_Slot_Snapshot, but without the
		// counter or the no-snapshot fallback. It then returns messages to the save state and
		// posts the saved note.
		string _Path = mag.data.snapshot.Path (worlds.slot.id_Select);
		Snapshot_Read (_Path);

		string _World_Size_Path = mag.data.File__Path__World_Size (worlds.slot.id_Select);
		int _World_Size_X = 0;
		int _World_Size_Y = 0;
		if ( mag.data.Term__World_Size (ref _World_Size_X, ref _World_Size_Y, _World_Size_Path) == true )
		{

			Active (data_World_Size_Label_Obj, true);
			string _Text = String_Combine_Layout_Direction (_World_Size_X.ToString (), " * ", _World_Size_Y.ToString ());
			Label_Text (ref data_World_Size_Label, _Text);

		} else
			Active (data_World_Size_Label_Obj, false);

		mag.ui.message.Disable (_State.menu._world.save, true);

		mag.ui.Note (worlds._text.save.saved, mag.ui._note.times._short);

		mag.sound.Save ();

		mag.tutorial.Save_Success ();

	}

	public void Load ()
	{

		Data_Active (worlds.states.load);

	}

	public void Load_Confirm ()
	{

		// Asks only when the selected slot exists. With no valid selection nothing happens, not
		// even the tap sound.
		if ( Slot__Exist__Check (worlds.slot.id_Select) == true )
		{
			
			mag.ui.message.Confirm (_State.menu._world.load_Confirm, worlds._text.load.confirm.title, worlds._text.load.confirm.content);

			mag.sound.Tap ();

		}

	}

	public void Input_Load_Confirm_Yes ()
	{

		// Same teardown as confirming a new world. Multiplayer only starts the disconnect, with
		// the load state.
		mag.ui.gameplay.video.Check__Record__Close ();
		mag.bg.camera.Check__Camera__Close ();
		mag.sound.Tap ();
		mag.sound.Bgm__Gameplay__Stop ();
		mag.bg.Sound__Disable ();

		if ( mag.multi.Term_Single_Mode () )
			Load_Start ();
		else
			mag.multi.Disconnect_Initiative (mag.multi._disconnect.states.world.load);

	}

	public void Input_Load_Confirm_No ()
	{

		mag.ui.message.Disable (_State.menu._world.load, true);

		mag.sound.Tap ();

	}

	public void Load_Start ()
	{

		mag.ui.loading.In (mag.ui.loading.states.load);

	}

	public void Delete ()
	{

		Data_Active (worlds.states.delete);

	}

	public void Delete_Confirm ()
	{

		// Like Load_Confirm, it asks only when the selected slot exists.
		if ( Slot__Exist__Check (worlds.slot.id_Select) == true )
		{
			
			mag.ui.message.Confirm (_State.menu._world.delete_Confirm, worlds._text.delete.confirm.title, worlds._text.delete.confirm.content);

			mag.sound.Tap ();

		}

	}

	public void Input_Delete_Confirm_Yes ()
	{

		mag.ui.message.Progress (worlds._text.delete.progress, false);

		mag.data.delete._Start (worlds.slot.id_Select, mag.data.delete.__state.delete);

		mag.sound.Tap ();

	}

	public void Input_Delete_Confirm_No ()
	{

		mag.ui.message.Disable (_State.menu._world.delete, true);

		mag.sound.Tap ();

	}

	public void Delete_Success ()
	{

		// The main state is set to delete_Progress before messages close into the delete state.
		// The grid is then redrawn, so the cell shows as empty, and the selection is cleared.
		Set (ref mag.main.state, _State.menu._world.delete_Progress);

		mag.ui.message.Disable (_State.menu._world.delete, true);
		Data_Slot_Refresh ();
		Data_Slot_Reset ();

		mag.ui.Note (worlds._text.delete.deleted, mag.ui._note.times._short);

		mag.sound.Save ();

	}

	private void Snapshot_Read (string Path)
	{

		// Does nothing when the file is missing and leaves the previous preview in place, so
		// callers handle that case themselves. Otherwise it loads the file into
		// data_Snapshot_Texture2D, assigns it to the UITexture, and swaps the empty prompt for the
		// image and its zoom control.
		if ( File_Exist (Path) == true )
		{

			Texture_Load_File (ref data_Snapshot_Texture2D, Path);
			Active (data_Snapshot_Texture_Obj, true);
			data_Snapshot_Texture.mainTexture = data_Snapshot_Texture2D;
			Active (data__Snapshot__Zoom__Root, true);
			Active (data_Snapshot_Empty_Obj, false);
			Active (data_Snapshot_Text_Root, false);

		}

	}

}
