using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Loads the catalogues during loading. Init links the readers and numbers the dressing slots,
/// then _Update is called once a frame: each step first runs its reader's Init, which reads one
/// table into db, and then the reader's Progress on the following frames, _progress.per_Frame rows
/// at a time, until Progress__Check_Length moves step on. Loading is over once step reaches
/// _step.end (Term_End). The tables lie under Database/ beside the program (see _Database.Read).
/// </summary>
public class Init__Database : MyBehaviour {

	public Init__Db__Image					image;
	public Init__Db__Tile					tile;
	public Init__Db__Dressing__Face			face;
	public Init__Db__Dressing__Head			head;
	public Init__Db__Dressing__Hat			hat;
	public Init__Db__Dressing__Body			body;
	public Init__Db__Dressing__Handheld		handheld;
	public Init__Db__Dressing__Color		_color;

	/// <summary>
	/// The hair and hat atlases, in the order of _Dressing._hair.altas and _Dressing._hat.altas,
	/// handed on to _Dressing (as Init__Db__Tile hands its atlases to _Tile).
	/// </summary>
	public UIAtlas[]						altas_Hair;
	public UIAtlas[]						altas_Hat;

	/// <summary>
	/// Rows of the table being read, db[row][column]. Each reader's Init replaces it.
	/// </summary>
	[NonSerialized] public string[][]		db;

	[NonSerialized] public int				step;
	/// <summary>
	/// First row the current reader has not handled yet.
	/// </summary>
	[NonSerialized] public int				progress;

	/// <summary>
	/// The step whose Init has run. It trails step by one frame when a step ends.
	/// </summary>
	private int								step_Init = -1;

	private Init__Db__Image__Reader[]		image_Readers;

	public _Progress _progress = new _Progress();
	public class _Progress {
		public int		per_Frame = 50;
		public int		length;
	}

	public _Step _step = new _Step();
	public class _Step {
		public int		image;
		public int		tile;
		public Dressing	dressing = new Dressing();
		public class Dressing {
			public int		face;
			public int		head;
			public int		hat;
			public int		body;
			public int		handheld;
			public _Color	_color = new _Color();
			public class _Color {
				public int	head;
				public int	body;
				public int	hair;
				public int	eyeball;
				public int	eyelid;
				public int	nose;
				public int	mouth;
			}
		}
		public int		unlock;
		public int		end;
	}

	public _Path _path = new _Path();
	public class _Path {
		public string	tile = "Database/Tile.csv";
		public Dressing	dressing = new Dressing();
		public class Dressing {
			public string	face = "Database/Dressing/Face.csv";
			public string	head = "Database/Dressing/Head.csv";
			public string	hat = "Database/Dressing/Hat.csv";
			public string	body = "Database/Dressing/Body.csv";
			public string	handheld = "Database/Dressing/Handheld.csv";
			public _Color	_color = new _Color();
			public class _Color {
				public string	head = "Database/Dressing/Color/Head.csv";
				public string	body = "Database/Dressing/Color/Body.csv";
				public string	hair = "Database/Dressing/Color/Hair.csv";
				public string	eyeball = "Database/Dressing/Color/Eyeball.csv";
				public string	eyelid = "Database/Dressing/Color/Eyelid.csv";
				public string	nose = "Database/Dressing/Color/Nose.csv";
				public string	mouth = "Database/Dressing/Color/Mouth.csv";
			}
		}
		public Image	image = new Image();
		public class Image {
			public string	head_Sprite = "Database/Image/Head_Sprite.csv";
			public string	neck_Sprite = "Database/Image/Neck_Sprite.csv";
			public string	body_Pivot = "Database/Image/Body_Pivot.csv";
			public string	body_Upper_Sprite = "Database/Image/Body_Upper_Sprite.csv";
			public string	body_Lower_Sprite = "Database/Image/Body_Lower_Sprite.csv";
			public string	body_Back_Sprite = "Database/Image/Body_Back_Sprite.csv";
			public string	arm_Pivot = "Database/Image/Arm_Pivot.csv";
			public string	arm_Sprite = "Database/Image/Arm_Sprite.csv";
			public string	hand_Sprite = "Database/Image/Hand_Sprite.csv";
			public string	leg_Pivot = "Database/Image/Leg_Pivot.csv";
			public string	leg_Sprite = "Database/Image/Leg_Sprite.csv";
			public string	foot_Pivot = "Database/Image/Foot_Pivot.csv";
			public string	foot_Sprite = "Database/Image/Foot_Sprite.csv";
			public string	plus_Sprite = "Database/Image/Plus_Sprite.csv";
		}
	}

	/// <summary>
	/// Head lines at the top of each table (the column names), skipped by _Database.Read.
	/// </summary>
	public _Headline _headline = new _Headline();
	public class _Headline {
		public int		tile = 1;
		public Dressing	dressing = new Dressing();
		public class Dressing {
			public int		face = 1;
			public int		head = 1;
			public int		hat = 1;
			public int		body = 1;
			public int		handheld = 1;
			public _Color	_color = new _Color();
			public class _Color {
				public int	head = 1;
				public int	body = 1;
				public int	hair = 1;
				public int	eyeball = 1;
				public int	eyelid = 1;
				public int	nose = 1;
				public int	mouth = 1;
			}
		}
		public int		image = 1;
	}

	//============================================================
	//	Init
	//============================================================

	public void Init () {

		Init__Reader();
		Init__Step();
		Init__Dressing();

		Zero(ref step);
		Set(ref step_Init, -1);
	}

	/// <summary>
	/// Hands this database to every reader, making the readers that were not given.
	/// </summary>
	private void Init__Reader () {

		Part(ref image).db = this;
		Part(ref tile).db = this;
		Part(ref face).db = this;
		Part(ref head).db = this;
		Part(ref hat).db = this;
		Part(ref body).db = this;
		Part(ref handheld).db = this;
		Part(ref _color).db = this;

		Part(ref tile.tile_Id);
		Part(ref tile.tile_Id._nature);
		Part(ref tile.tile_Id._home);
		Part(ref tile.tile_Id._place);
		Part(ref tile.tile_Id._other);

		if (tile.altas == null)	tile.altas = new UIAtlas[0];

		Part(ref face.eyes);
		Part(ref face.eyes_Plus);
		Part(ref face.eyes_Parts);
		Part(ref face.brow);
		Part(ref face.nose);
		Part(ref face.face_Plus);
		Part(ref face.beard);
		Part(ref face.mouth);

		// One table a reader, read in this order; Init__Db__Image.id walks through them.
		image_Readers = new Init__Db__Image__Reader[] {
			Part(ref image._head_Sprite),
			Part(ref image._neck_Sprite),
			Part(ref image._body_Pivot),
			Part(ref image._body_Upper_Sprite),
			Part(ref image._body_Lower_Sprite),
			Part(ref image._body_Back_Sprite),
			Part(ref image._arm_Pivot),
			Part(ref image._arm_Sprite),
			Part(ref image._hand_Sprite),
			Part(ref image._leg_Pivot),
			Part(ref image._leg_Sprite),
			Part(ref image._foot_Pivot),
			Part(ref image._foot_Sprite),
			Part(ref image._plus_Sprite)
		};

		for (int i = 0; i < image_Readers.Length; i++)	image_Readers[i].image = image;
	}

	/// <summary>
	/// Makes A when it was not given, and returns it.
	/// </summary>
	private static T Part<T> (ref T A) where T : class, new() {

		if (A == null)	A = new T();

		return A;
	}

	/// <summary>
	/// The image tables come first, because the body table names their sprite ids.
	/// </summary>
	private void Init__Step () {

		int	order = -1;

		Order(ref order, ref _step.image);
		Order(ref order, ref _step.tile);
		Order(ref order, ref _step.dressing.face);
		Order(ref order, ref _step.dressing.head);
		Order(ref order, ref _step.dressing.hat);
		Order(ref order, ref _step.dressing.body);
		Order(ref order, ref _step.dressing.handheld);
		Order(ref order, ref _step.dressing._color.head);
		Order(ref order, ref _step.dressing._color.body);
		Order(ref order, ref _step.dressing._color.hair);
		Order(ref order, ref _step.dressing._color.eyeball);
		Order(ref order, ref _step.dressing._color.eyelid);
		Order(ref order, ref _step.dressing._color.nose);
		Order(ref order, ref _step.dressing._color.mouth);
		Order(ref order, ref _step.unlock);
		Order(ref order, ref _step.end);
	}

	/// <summary>
	/// Numbers the dressing slots and the tables that every dressing reader indexes by slot
	/// (_id.numbers, _id._defaults, _commons, data_Keys), and the slot groups of the body and
	/// handheld menus.
	/// </summary>
	private void Init__Dressing () {

		int	order = -1;

		Order(ref order, ref _Dressing._type.face);
		Order(ref order, ref _Dressing._type.head);
		Order(ref order, ref _Dressing._type.hat);
		Order(ref order, ref _Dressing._type.body);
		Order(ref order, ref _Dressing._type.handheld);
		Order(ref order, ref _Dressing._type._color.head);
		Order(ref order, ref _Dressing._type._color.body);
		Order(ref order, ref _Dressing._type._color.hair);
		Order(ref order, ref _Dressing._type._color.eyeball);
		Order(ref order, ref _Dressing._type._color.eyelid);
		Order(ref order, ref _Dressing._type._color.nose);
		Order(ref order, ref _Dressing._type._color.mouth);
		Order(ref order, ref _Dressing._type.number);

		_Dressing._id.numbers = new int[_Dressing._type.number];
		_Dressing._id._defaults = new int[_Dressing._type.number];
		_Dressing._commons = new _Dressing._Common[_Dressing._type.number][];

		_Dressing.data_Keys = new string[_Dressing._type.number];

		_Dressing.data_Keys[_Dressing._type.face] = _Dressing._data_Key.face;
		_Dressing.data_Keys[_Dressing._type.head] = _Dressing._data_Key.head;
		_Dressing.data_Keys[_Dressing._type.hat] = _Dressing._data_Key.hat;
		_Dressing.data_Keys[_Dressing._type.body] = _Dressing._data_Key.body;
		_Dressing.data_Keys[_Dressing._type.handheld] = _Dressing._data_Key.handheld;
		_Dressing.data_Keys[_Dressing._type._color.head] = _Dressing._data_Key._color.head;
		_Dressing.data_Keys[_Dressing._type._color.body] = _Dressing._data_Key._color.body;
		_Dressing.data_Keys[_Dressing._type._color.hair] = _Dressing._data_Key._color.hair;
		_Dressing.data_Keys[_Dressing._type._color.eyeball] = _Dressing._data_Key._color.eyeball;
		_Dressing.data_Keys[_Dressing._type._color.eyelid] = _Dressing._data_Key._color.eyelid;
		_Dressing.data_Keys[_Dressing._type._color.nose] = _Dressing._data_Key._color.nose;
		_Dressing.data_Keys[_Dressing._type._color.mouth] = _Dressing._data_Key._color.mouth;

		order = -1;

		Order(ref order, ref _Dressing.body_Slot_Type.common);
		Order(ref order, ref _Dressing.body_Slot_Type.male);
		Order(ref order, ref _Dressing.body_Slot_Type.female);
		Order(ref order, ref _Dressing.body_Slot_Type.number);

		_Dressing.body_Slot_Types = new _Dressing.Slot_Types[_Dressing.body_Slot_Type.number];

		for (int i = 0; i < _Dressing.body_Slot_Types.Length; i++)	_Dressing.body_Slot_Types[i] = new _Dressing.Slot_Types();

		order = -1;

		Order(ref order, ref _Dressing.handheld_Slot_Type.hand);
		Order(ref order, ref _Dressing.handheld_Slot_Type.nature);
		Order(ref order, ref _Dressing.handheld_Slot_Type.food);
		Order(ref order, ref _Dressing.handheld_Slot_Type.daily);
		Order(ref order, ref _Dressing.handheld_Slot_Type.weapon);
		Order(ref order, ref _Dressing.handheld_Slot_Type.number);

		_Dressing.handheld_Slot_Types = new _Dressing.Slot_Types[_Dressing.handheld_Slot_Type.number];

		for (int i = 0; i < _Dressing.handheld_Slot_Types.Length; i++)	_Dressing.handheld_Slot_Types[i] = new _Dressing.Slot_Types();

		Init__Dressing__Name();
	}

	/// <summary>
	/// Numbers the name slots, atlases and kinds that the head, hat and body tables are read into, and
	/// the face's (Init__Dressing__Face).
	/// </summary>
	private void Init__Dressing__Name () {

		int	order = -1;

		Order(ref order, ref _Dressing._head.name.standard.joint);
		Order(ref order, ref _Dressing._head.name.side.slim.standard);
		Order(ref order, ref _Dressing._head.name.side.slim.cover);
		Order(ref order, ref _Dressing._head.name.back.bald);
		Order(ref order, ref _Dressing._head.name.number);

		order = -1;

		Order(ref order, ref _Dressing._hair.altas.male);
		Order(ref order, ref _Dressing._hair.altas.small);
		Order(ref order, ref _Dressing._hair.altas.female._short);
		Order(ref order, ref _Dressing._hair.altas.female._long);
		Order(ref order, ref _Dressing._hair.altas.female.other);
		Order(ref order, ref _Dressing._hair.altas.female.middle.common);
		Order(ref order, ref _Dressing._hair.altas.female.middle.other);

		order = -1;

		Order(ref order, ref _Dressing._hair.name.common.standard.slide);
		Order(ref order, ref _Dressing._hair.name.common.front.down);
		Order(ref order, ref _Dressing._hair.name.common.back.up);
		Order(ref order, ref _Dressing._hair.name.common.number);

		order = -1;

		Order(ref order, ref _Dressing._hair.name.back.standard.up);
		Order(ref order, ref _Dressing._hair.name.back.standard.slide);
		Order(ref order, ref _Dressing._hair.name.back.number);

		order = -1;

		Order(ref order, ref _Dressing._hat.altas.standard);
		Order(ref order, ref _Dressing._hat.altas.accessory);
		Order(ref order, ref _Dressing._hat.altas.animal.farm);
		Order(ref order, ref _Dressing._hat.altas.animal.home);
		Order(ref order, ref _Dressing._hat.altas.animal.wild);
		Order(ref order, ref _Dressing._hat.altas.animal.large);

		_Dressing.altas_Hair = altas_Hair;
		_Dressing.altas_Hat = altas_Hat;

		order = -1;

		Order(ref order, ref _Dressing._hat.name.standard.down);
		Order(ref order, ref _Dressing._hat.name.standard.slide);
		Order(ref order, ref _Dressing._hat.name.standard.mouth);
		Order(ref order, ref _Dressing._hat.name.front.down);
		Order(ref order, ref _Dressing._hat.name.front.mouth);
		Order(ref order, ref _Dressing._hat.name.number);

		// A hat's layers, each with its own sprite and colour (two for the two-colour hats, such as
		// the baseball caps); the images' hat sprite arrays hold as many.
		Set(ref _Dressing._hat.number, 2);

		Init__Dressing__Face();

		order = -1;

		Order(ref order, ref _Dressing._body.idle.standard);
		Order(ref order, ref _Dressing._body.idle.droop.standard);
		Order(ref order, ref _Dressing._body.idle.droop.close);
		Order(ref order, ref _Dressing._body.idle.pocket);
		Order(ref order, ref _Dressing._body.idle.slim);
		Order(ref order, ref _Dressing._body.idle.kimono);

		order = -1;

		Order(ref order, ref _Dressing._foot._color.type.standard);
		Order(ref order, ref _Dressing._foot._color.type.motion);
	}

	/// <summary>
	/// Numbers the face's sides, directions and the kinds and states of its parts. The hat table
	/// has one nose position per nose kind.
	/// </summary>
	private void Init__Dressing__Face () {

		int	order = -1;

		Order(ref order, ref _Dressing._face.right);
		Order(ref order, ref _Dressing._face.left);

		order = -1;

		Order(ref order, ref _Dressing._face.eyes.type.eyeball);
		Order(ref order, ref _Dressing._face.eyes.type.socket);
		Order(ref order, ref _Dressing._face.eyes.type.number);

		order = -1;

		Order(ref order, ref _Dressing._face.eyes.state.standard);
		Order(ref order, ref _Dressing._face.eyes.state.blink);
		Order(ref order, ref _Dressing._face.eyes.state.tumble);
		Order(ref order, ref _Dressing._face.eyes.state.kiss);
		Order(ref order, ref _Dressing._face.eyes.state.defecate);
		Order(ref order, ref _Dressing._face.eyes.state.sleep);
		Order(ref order, ref _Dressing._face.eyes.state.shy);
		Order(ref order, ref _Dressing._face.eyes.state.sneeze);
		Order(ref order, ref _Dressing._face.eyes.state.number);

		order = -1;

		Order(ref order, ref _Dressing._face.nose.standard);
		Order(ref order, ref _Dressing._face.nose.side);
		Order(ref order, ref _Dressing._face.nose.number);

		order = -1;

		Order(ref order, ref _Dressing._face.beard.direction.standard);
		Order(ref order, ref _Dressing._face.beard.direction.side);
		Order(ref order, ref _Dressing._face.beard.direction.number);

		order = -1;

		Order(ref order, ref _Dressing._face.beard.state.standard);
		Order(ref order, ref _Dressing._face.beard.state.horizontal);
		Order(ref order, ref _Dressing._face.beard.state.vertical);
		Order(ref order, ref _Dressing._face.beard.state.number);

		order = -1;

		Order(ref order, ref _Dressing._face.mouth.state.standard);
		Order(ref order, ref _Dressing._face.mouth.state.side);
		Order(ref order, ref _Dressing._face.mouth.state.horizontal);
		Order(ref order, ref _Dressing._face.mouth.state.vertical);
		Order(ref order, ref _Dressing._face.mouth.state.sneeze);
		Order(ref order, ref _Dressing._face.mouth.state.defecate);
		Order(ref order, ref _Dressing._face.mouth.state.piss);
		Order(ref order, ref _Dressing._face.mouth.state._null);
		Order(ref order, ref _Dressing._face.mouth.state.number);

		order = -1;

		Order(ref order, ref _Dressing._face.direction.standard);
		Order(ref order, ref _Dressing._face.direction.side);
		Order(ref order, ref _Dressing._face.direction.front);
		Order(ref order, ref _Dressing._face.direction.number);
	}

	//============================================================
	//	Update
	//============================================================

	/// <summary>
	/// One loading frame. A new step runs its reader's Init on this frame, the following frames
	/// its Progress.
	/// </summary>
	public void _Update () {

		if (Term_End())	return;

		if (step_Init != step) {

			Set(ref step_Init, step);

			Step__Init();
		}
		else	Step__Progress();
	}

	public bool Term_End () {

		return step >= _step.end;
	}

	private void Step__Init () {

		if (step == _step.image) {

			image.Init();

			for (int i = 0; i < image_Readers.Length; i++)	image_Readers[i].Init();

			Set(ref image.db_Number, image_Readers.Length);

			image.Progress_Start();
		}
		else if (step == _step.tile)						tile.Init();
		else if (step == _step.dressing.face) {

			face.eyes.Init();
			face.eyes_Plus.Init();
			face.eyes_Parts.Init();
			face.brow.Init();
			face.nose.Init();
			face.face_Plus.Init();
			face.beard.Init();
			face.mouth.Init();

			face.Init();
		}
		else if (step == _step.dressing.head)				head.Init();
		else if (step == _step.dressing.hat)				hat.Init();
		else if (step == _step.dressing.body)				body.Init();
		else if (step == _step.dressing.handheld)			handheld.Init();
		else if (step == _step.dressing._color.head)		_color.Head__Init();
		else if (step == _step.dressing._color.body)		_color.Body__Init();
		else if (step == _step.dressing._color.hair)		_color.Hair__Init();
		else if (step == _step.dressing._color.eyeball)		_color.Eyeball__Init();
		else if (step == _step.dressing._color.eyelid)		_color.Eyelid__Init();
		else if (step == _step.dressing._color.nose)		_color.Nose__Init();
		else if (step == _step.dressing._color.mouth)		_color.Mouth__Init();
		else if (step == _step.unlock)						Unlock();
	}

	private void Step__Progress () {

		if (step == _step.image)							image_Readers[image.id].Progress();
		else if (step == _step.tile)						tile.Progress();
		else if (step == _step.dressing.face)				face.Progress();
		else if (step == _step.dressing.head)				head.Progress();
		else if (step == _step.dressing.hat)				hat.Progress();
		else if (step == _step.dressing.body)				body.Progress();
		else if (step == _step.dressing.handheld)			handheld.Progress();
		else if (step == _step.dressing._color.head)		_color.Head__Progress();
		else if (step == _step.dressing._color.body)		_color.Body__Progress();
		else if (step == _step.dressing._color.hair)		_color.Hair__Progress();
		else if (step == _step.dressing._color.eyeball)		_color.Eyeball__Progress();
		else if (step == _step.dressing._color.eyelid)		_color.Eyelid__Progress();
		else if (step == _step.dressing._color.nose)		_color.Nose__Progress();
		else if (step == _step.dressing._color.mouth)		_color.Mouth__Progress();
	}

	//============================================================
	//	Unlock
	//============================================================

	/// <summary>
	/// Once every table is read: an entry with a price stays locked until it is bought, and
	/// Data__Unlock then writes its file (data_Name + ".txt" in its folder under _Path.local._unlock),
	/// which this step finds on the next start. Eyelid colours have no unlock folder and stay open.
	/// </summary>
	private void Unlock () {

		global::_Path.Local._Unlock	unlock = global::_Path.local._unlock;

		for (int i = 0; i < _Tile.tiles.Length; i++)	Unlock__Set(ref _Tile.tiles[i].unlock, _Tile.tiles[i].price, unlock.tile, _Tile.tiles[i].data_Name);

		string[]	folders = new string[_Dressing._type.number];

		folders[_Dressing._type.face] = unlock._dressing.face;
		folders[_Dressing._type.head] = unlock._dressing.head;
		folders[_Dressing._type.hat] = unlock._dressing.hat;
		folders[_Dressing._type.body] = unlock._dressing.body;
		folders[_Dressing._type.handheld] = unlock._dressing.handheld;
		folders[_Dressing._type._color.head] = unlock._dressing._color.head;
		folders[_Dressing._type._color.body] = unlock._dressing._color.body;
		folders[_Dressing._type._color.hair] = unlock._dressing._color.hair;
		folders[_Dressing._type._color.eyeball] = unlock._dressing._color.eyeball;
		folders[_Dressing._type._color.nose] = unlock._dressing._color.nose;
		folders[_Dressing._type._color.mouth] = unlock._dressing._color.mouth;

		for (int type = 0; type < folders.Length; type++) {

			if (folders[type] == null)	continue;

			foreach (_Dressing._Common common in _Dressing._commons[type])	Unlock__Set(ref common.unlock, common.price, folders[type], common.data_Name);
		}

		step++;
	}

	private void Unlock__Set (ref bool Unlock, int Price, string Folder, string Data_Name) {

		Set(ref Unlock, Price <= 0 || File_Exist(Folder + str_Symbol_Slash + Data_Name + str_Txt));
	}

	//============================================================
	//	Progress
	//============================================================

	/// <summary>
	/// Starts a reader's row pass over Length rows from row 0.
	/// </summary>
	public void Progress__Start (int Length) {

		Zero(ref progress);
		Set(ref _progress.length, Length);
	}

	/// <summary>
	/// Counts the row just handled. Returns true once every row is handled, and then moves step on
	/// to the next reader.
	/// </summary>
	public bool Progress__Check_Length () {

		progress++;

		if (progress >= _progress.length) {

			step++;

			return true;
		}

		return false;
	}

	//============================================================
	//	Cell
	//============================================================

	/// <summary>
	/// "TRUE" (any case) or "1" is true; anything else, the empty cell included, is false.
	/// </summary>
	public bool Term_True (string Cell) {

		return string.Equals(Cell, "TRUE", StringComparison.OrdinalIgnoreCase) || Cell == "1";
	}

	/// <summary>
	/// An empty cell and the "_" marker mean no value.
	/// </summary>
	public bool Term_Empty (string Cell) {

		return string.IsNullOrEmpty(Cell) || Cell == str_Underline;
	}

	public void Bool_Set (ref bool A, string Cell) {

		Set(ref A, Term_True(Cell));
	}

	/// <summary>
	/// The "_" marker gives the empty string.
	/// </summary>
	public void String_Set (ref string A, string Cell) {

		if (Cell == str_Underline)	Set(ref A, string.Empty);
		else						Set(ref A, Cell);
	}

	/// <summary>
	/// A part is enabled when its cell names something.
	/// </summary>
	public void Enable_Set (ref bool Enable, string Cell) {

		Set(ref Enable, !Term_Empty(Cell));
	}

	public void Enable_String_Set (ref bool Enable, ref string A, int Line, int Column) {

		Enable_Set(ref Enable, db[Line][Column]);

		if (Enable)	String_Set(ref A, db[Line][Column]);
	}

	public void Enable_Color_Set (ref bool Enable, ref Color A, int Line, int Column_Enable, int Column_Color) {

		Bool_Set(ref Enable, db[Line][Column_Enable]);

		if (Enable)	Color_Set(ref A, db[Line][Column_Color]);
	}

	/// <summary>
	/// Reads a colour written as hex, RRGGBB or RRGGBBAA, with or without a leading "#". Returns
	/// false, leaving A as it was, when the cell holds none.
	/// </summary>
	public bool Color_Set (ref Color A, string Cell) {

		if (Term_Empty(Cell))	return false;

		string	hex = Cell.TrimStart(str_Hash[0]);

		if (hex.Length != 6 && hex.Length != 8)	return false;

		int	value;

		if (!int.TryParse(hex.Substring(0, 6), System.Globalization.NumberStyles.HexNumber, null, out value))	return false;

		Color	color = ColorNew((value >> 16) & 0xFF, (value >> 8) & 0xFF, value & 0xFF);

		if (hex.Length == 8) {

			int	alpha;

			if (!int.TryParse(hex.Substring(6, 2), System.Globalization.NumberStyles.HexNumber, null, out alpha))	return false;

			color.a = Color_To_Float(alpha);
		}

		Set(ref A, color);

		return true;
	}

	/// <summary>
	/// A cell that holds no whole number gives the price 0.
	/// </summary>
	public void Price_Set (string Cell, ref int Price) {

		int	price;

		if (int.TryParse(Cell, out price))	Set(ref Price, price);
		else								Zero(ref Price);
	}

	/// <summary>
	/// Reads x and y from two cells of row Line. A cell that holds no number leaves its part of A as
	/// it was.
	/// </summary>
	public void Vector2_Set (ref Vector2 A, int Line, int Column_X, int Column_Y) {

		float	value;

		if (Float_Parse(db[Line][Column_X], out value))	A.x = value;
		if (Float_Parse(db[Line][Column_Y], out value))	A.y = value;
	}

	/// <summary>
	/// Float cell; a cell that holds no number leaves A as it was.
	/// </summary>
	public void Float_Set (ref float A, string Cell) {

		float	value;

		if (Float_Parse(Cell, out value))	Set(ref A, value);
	}

	/// <summary>
	/// A number of the tables, which write it with a point whatever the device's culture; a cell
	/// that holds no number gives 0 (and false), as float.TryParse does.
	/// </summary>
	public bool Float_Parse (string Cell, out float A) {

		return float.TryParse(Cell, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out A);
	}

	public void Int_Set (ref int A, string Cell) {

		int	value;

		if (int.TryParse(Cell, out value))	Set(ref A, value);
	}
}
