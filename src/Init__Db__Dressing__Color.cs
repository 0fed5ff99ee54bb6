/*
 * Loads the dressing colour tables for seven parts (head, body, hair, eyeball, eyelid, nose and
 * mouth) from CSV data into the static _Dressing store. Every part follows one pattern. Its Init
 * method assigns colour ids and column indexes through the counter helper Order. It then reads the
 * part's table into the shared db.db buffer, creates one entry per id and starts the progress
 * counter with that count. A Progress method then fills one batch of rows per call. Every Init
 * overwrites db.db and restarts progress, so a part's Progress calls must finish before the next
 * part's Init runs.
 */
using UnityEngine;

/// <summary>
/// Keeps one column-index object per part as a field, because the indexes set during an Init call
/// are read later, across many separate Progress calls.
/// </summary>
public class Init__Db__Dressing__Color : MyBehaviour
{
	/// <summary>
	/// Loader shared by all seven parts: it owns the row buffer db.db, the table paths and
	/// headlines, the progress counter and the per-frame step. It has to be assigned before any
	/// Init or Progress call.
	/// </summary>
	public Init__Database db;

	/// <summary>
	/// Column positions for the head table, filled by Head__Column and read by Head__Progress_ for
	/// every row.
	/// </summary>
	Head_Column head_Column = new Head_Column();

	/// <summary>
	/// The order of steps matters. Head__Id sets _Dressing._id.numbers for the head type, and that
	/// number sizes the heads array and is the count given to Progress__Start, so it must run
	/// first. Head__Column must run before any Head__Progress call reads a cell.
	/// </summary>
	public void Head__Init()
	{
		Head__Id();
		Head__Column();
		// The head rows go into the same db.db buffer every part uses, so they stay there only
		// until the next part's Init reads its own table.
		_Database.Read(ref db.db, db._path.dressing._color.head, db._headline.dressing._color.head, _Database._split.csv);
		// One entry per colour id. Head__Progress_ copies row Id of the table into heads[Id], so
		// the table's rows must follow the id order set in Head__Id.
		_Dressing._color.heads = new _Dressing.Types._Color.Heads[_Dressing._id.numbers[_Dressing._type._color.head]];
		// Every slot is created up front so that any batch can write into any row without
		// checking.
		for (int a = 0; a < _Dressing._color.heads.Length; a++)
			_Dressing._color.heads[a] = new _Dressing.Types._Color.Heads();
		// Progress__Start receives the same count that sized heads, so the batched row indexes
		// stay within the array.
		db.Progress__Start(_Dressing._id.numbers[_Dressing._type._color.head]);
	}
	/// <summary>
	/// Assigns the head colour ids by position. The same counter a is passed by reference to every
	/// Order call, so an id's value depends on where its line sits. Inserting, removing or
	/// reordering a line shifts every later id and the stored count, and the table rows would then
	/// no longer match.
	/// </summary>
	void Head__Id()
	{
		// Starts at -1 so that, with one step per call, the first id comes out as 0. The 36 colour
		// lines plus the count line then leave the counter at 36, the same value as the count.
		int a = -1;
		Order(ref a, ref _Dressing._id._color.head.white);
		Order(ref a, ref _Dressing._id._color.head.grey._85);
		Order(ref a, ref _Dressing._id._color.head.grey._70);
		Order(ref a, ref _Dressing._id._color.head.grey._50);
		Order(ref a, ref _Dressing._id._color.head.grey._30);
		Order(ref a, ref _Dressing._id._color.head.skin);
		Order(ref a, ref _Dressing._id._color.head.red._2);
		Order(ref a, ref _Dressing._id._color.head.red._1);
		Order(ref a, ref _Dressing._id._color.head.orange.a._2);
		Order(ref a, ref _Dressing._id._color.head.orange.a._1);
		Order(ref a, ref _Dressing._id._color.head.orange.b._2);
		Order(ref a, ref _Dressing._id._color.head.orange.b._1);
		Order(ref a, ref _Dressing._id._color.head.yellow._3);
		Order(ref a, ref _Dressing._id._color.head.yellow._1);
		Order(ref a, ref _Dressing._id._color.head.green.a._3);
		Order(ref a, ref _Dressing._id._color.head.green.a._2);
		Order(ref a, ref _Dressing._id._color.head.green.a._1);
		Order(ref a, ref _Dressing._id._color.head.green.b._3);
		Order(ref a, ref _Dressing._id._color.head.green.b._2);
		Order(ref a, ref _Dressing._id._color.head.green.b._1);
		Order(ref a, ref _Dressing._id._color.head.greenblue._2);
		Order(ref a, ref _Dressing._id._color.head.greenblue._1);
		Order(ref a, ref _Dressing._id._color.head.blue.a._2);
		Order(ref a, ref _Dressing._id._color.head.blue.a._1);
		Order(ref a, ref _Dressing._id._color.head.blue.b._2);
		Order(ref a, ref _Dressing._id._color.head.blue.b._1);
		Order(ref a, ref _Dressing._id._color.head.purple_B._2);
		Order(ref a, ref _Dressing._id._color.head.purple_B._1);
		Order(ref a, ref _Dressing._id._color.head.pink_A._1);
		Order(ref a, ref _Dressing._id._color.head.pink_A._0);
		Order(ref a, ref _Dressing._id._color.head.brown.a._2);
		Order(ref a, ref _Dressing._id._color.head.brown.a._1);
		Order(ref a, ref _Dressing._id._color.head.brown.b._4);
		Order(ref a, ref _Dressing._id._color.head.brown.b._3);
		Order(ref a, ref _Dressing._id._color.head.brown.b._2);
		Order(ref a, ref _Dressing._id._color.head.brown.b._1);
		// Taken last, after every colour id, so the count sits one past the final id and can serve
		// as the array length.
		Order(ref a, ref _Dressing._id.numbers[_Dressing._type._color.head]);
		// The shared commons table for this type is sized from the final counter, which matches
		// the length used for heads. Head__Progress_ fills it with the same Id.
		_Dressing._commons[_Dressing._type._color.head] = new _Dressing._Common[a];
	}
	/// <summary>
	/// Column indexes come from the same counter scheme, so the order of these calls must match the
	/// column order of the head table: name, price, data name, colour.
	/// </summary>
	void Head__Column()
	{
		int a = -1;
		Order(ref a, ref head_Column._name);
		Order(ref a, ref head_Column._price);
		Order(ref a, ref head_Column._data_Name);
		Order(ref a, ref head_Column._color);
	}
	/// <summary>
	/// Handles one batch of head rows per call, starting at db.progress. With progress 20 and a
	/// per-frame step of 10, for example, it handles rows 20 to 29, or fewer if
	/// Progress__Check_Length reports the end first. This method only reads db.progress and never
	/// advances it.
	/// </summary>
	public void Head__Progress()
	{
		int a = db.progress;
		// The end bound b is computed once from the starting progress, so a step of zero or less
		// handles no rows.
		for (int b = a + db._progress.per_Frame, c = a; c < b; c++)
		{
			Head__Progress_(c);
			// The check runs after each row is handled and is the only bound on the row index
			// here. Returning ends the batch at the end of the table.
			if (db.Progress__Check_Length())
				return;
		}
	}
	/// <summary>
	/// Copies one table row into heads[Id]. The data name and price go into the common part, which
	/// is then placed in the shared commons table, and the colour cell is converted into the
	/// entry's colour. Id indexes both db.db and heads.
	/// </summary>
	void Head__Progress_(int Id)
	{
		Set(ref _Dressing._color.heads[Id]._common.data_Name, db.db[Id][head_Column._data_Name]);
		db.Price_Set(db.db[Id][head_Column._price], ref _Dressing._color.heads[Id]._common.price);
		// Comes after the name and price are written, so the commons entry carries them whether
		// _common is shared by reference or copied.
		_Dressing._commons[_Dressing._type._color.head][Id] = _Dressing._color.heads[Id]._common;
		db.Color_Set(ref _Dressing._color.heads[Id].color, db.db[Id][head_Column._color]);
	}
	/// <summary>
	/// Holds an index into a row of db.db for each head column, set once per Head__Init.
	/// </summary>
	class Head_Column
	{
		public int
			_name,
			_price,
			_data_Name,
			_color;
	}

	/// <summary>
	/// Column positions for the body table, set by Body__Column.
	/// </summary>
	Body_Column body_Column = new Body_Column();
	/// <summary>
	/// Same sequence as Head__Init, for the body type: ids first so the count exists, then column
	/// indexes, then the read. The read into db.db discards the head rows, so Head__Progress has to
	/// be complete before this call.
	/// </summary>
	public void Body__Init()
	{
		Body__Id();
		Body__Column();
		_Database.Read(ref db.db, db._path.dressing._color.body, db._headline.dressing._color.body, _Database._split.csv);
		// Sized by the body count from Body__Id; row Id of the body table later fills bodys[Id].
		_Dressing._color.bodys = new _Dressing.Types._Color.Bodys[_Dressing._id.numbers[_Dressing._type._color.body]];
		for (int a = 0; a < _Dressing._color.bodys.Length; a++)
			_Dressing._color.bodys[a] = new _Dressing.Types._Color.Bodys();
		db.Progress__Start(_Dressing._id.numbers[_Dressing._type._color.body]);
	}
	/// <summary>
	/// Uses the same 36 colour names in the same order as the head list, but these are separate
	/// fields with their own counter run, so changing one list does not move the other.
	/// </summary>
	void Body__Id()
	{
		int a = -1;
		Order(ref a, ref _Dressing._id._color.body.white);
		Order(ref a, ref _Dressing._id._color.body.grey._85);
		Order(ref a, ref _Dressing._id._color.body.grey._70);
		Order(ref a, ref _Dressing._id._color.body.grey._50);
		Order(ref a, ref _Dressing._id._color.body.grey._30);
		Order(ref a, ref _Dressing._id._color.body.skin);
		Order(ref a, ref _Dressing._id._color.body.red._2);
		Order(ref a, ref _Dressing._id._color.body.red._1);
		Order(ref a, ref _Dressing._id._color.body.orange.a._2);
		Order(ref a, ref _Dressing._id._color.body.orange.a._1);
		Order(ref a, ref _Dressing._id._color.body.orange.b._2);
		Order(ref a, ref _Dressing._id._color.body.orange.b._1);
		Order(ref a, ref _Dressing._id._color.body.yellow._3);
		Order(ref a, ref _Dressing._id._color.body.yellow._1);
		Order(ref a, ref _Dressing._id._color.body.green.a._3);
		Order(ref a, ref _Dressing._id._color.body.green.a._2);
		Order(ref a, ref _Dressing._id._color.body.green.a._1);
		Order(ref a, ref _Dressing._id._color.body.green.b._3);
		Order(ref a, ref _Dressing._id._color.body.green.b._2);
		Order(ref a, ref _Dressing._id._color.body.green.b._1);
		Order(ref a, ref _Dressing._id._color.body.greenblue._2);
		Order(ref a, ref _Dressing._id._color.body.greenblue._1);
		Order(ref a, ref _Dressing._id._color.body.blue.a._2);
		Order(ref a, ref _Dressing._id._color.body.blue.a._1);
		Order(ref a, ref _Dressing._id._color.body.blue.b._2);
		Order(ref a, ref _Dressing._id._color.body.blue.b._1);
		Order(ref a, ref _Dressing._id._color.body.purple_B._2);
		Order(ref a, ref _Dressing._id._color.body.purple_B._1);
		Order(ref a, ref _Dressing._id._color.body.pink_A._1);
		Order(ref a, ref _Dressing._id._color.body.pink_A._0);
		Order(ref a, ref _Dressing._id._color.body.brown.a._2);
		Order(ref a, ref _Dressing._id._color.body.brown.a._1);
		Order(ref a, ref _Dressing._id._color.body.brown.b._4);
		Order(ref a, ref _Dressing._id._color.body.brown.b._3);
		Order(ref a, ref _Dressing._id._color.body.brown.b._2);
		Order(ref a, ref _Dressing._id._color.body.brown.b._1);
		// The count comes last, after all body ids, for the same reason as in the head list.
		Order(ref a, ref _Dressing._id.numbers[_Dressing._type._color.body]);
		_Dressing._commons[_Dressing._type._color.body] = new _Dressing._Common[a];
	}
	/// <summary>
	/// Body rows carry two colours. The call order here must match the table: name, price, data
	/// name, standard colour, then foot_Fly colour.
	/// </summary>
	void Body__Column()
	{
		int a = -1;
		Order(ref a, ref body_Column._name);
		Order(ref a, ref body_Column._price);
		Order(ref a, ref body_Column._data_Name);
		Order(ref a, ref body_Column.__color._standard);
		Order(ref a, ref body_Column.__color._foot_Fly);
	}
	/// <summary>
	/// The same batched loop as Head__Progress, for body rows. It reads db.progress once and relies
	/// on Progress__Check_Length to stop at the end of the table.
	/// </summary>
	public void Body__Progress()
	{
		int a = db.progress;
		for (int b = a + db._progress.per_Frame, c = a; c < b; c++)
		{
			Body__Progress_(c);
			if (db.Progress__Check_Length())
				return;
		}
	}
	/// <summary>
	/// Fills one body entry: the common name and price, then the commons table entry, then the two
	/// colours from their own columns.
	/// </summary>
	void Body__Progress_(int Id)
	{
		Set(ref _Dressing._color.bodys[Id]._common.data_Name, db.db[Id][body_Column._data_Name]);
		db.Price_Set(db.db[Id][body_Column._price], ref _Dressing._color.bodys[Id]._common.price);
		// As with heads, this comes after the name and price so the commons entry is complete.
		_Dressing._commons[_Dressing._type._color.body][Id] = _Dressing._color.bodys[Id]._common;
		// Standard and foot_Fly each parse a separate cell; swapping their calls in Body__Column
		// would swap these two colours.
		db.Color_Set(ref _Dressing._color.bodys[Id]._color.standard, db.db[Id][body_Column.__color._standard]);
		db.Color_Set(ref _Dressing._color.bodys[Id]._color.foot_Fly, db.db[Id][body_Column.__color._foot_Fly]);
	}
	/// <summary>
	/// Body column positions. The two colour indexes sit in a nested object that mirrors the
	/// standard and foot_Fly colours on each body entry.
	/// </summary>
	class Body_Column
	{
		public int
			_name,
			_price,
			_data_Name;
		public _Color __color = new _Color();
		public class _Color
		{
			public int
				_standard,
				_foot_Fly;
		}
	}

	/// <summary>
	/// Column positions for the hair table.
	/// </summary>
	Hair_Column hair_Column = new Hair_Column();
	/// <summary>
	/// Hair setup in the same order as the other parts. Reading the hair table replaces the body
	/// rows in db.db.
	/// </summary>
	public void Hair__Init()
	{
		Hair__Id();
		Hair__Column();
		_Database.Read(ref db.db, db._path.dressing._color.hair, db._headline.dressing._color.hair, _Database._split.csv);
		_Dressing._color.hairs = new _Dressing.Types._Color.Hairs[_Dressing._id.numbers[_Dressing._type._color.hair]];
		for (int a = 0; a < _Dressing._color.hairs.Length; a++)
			_Dressing._color.hairs[a] = new _Dressing.Types._Color.Hairs();
		db.Progress__Start(_Dressing._id.numbers[_Dressing._type._color.hair]);
	}
	/// <summary>
	/// Hair ids follow their own order: the greys and white come first, then a brown_B shade group
	/// before the other hues, with pink_B and brown_A at the end. That makes 45 colour ids before
	/// the count, and the hair table's rows must follow this order.
	/// </summary>
	void Hair__Id()
	{
		int a = -1;
		Order(ref a, ref _Dressing._id._color.hair.grey._85);
		Order(ref a, ref _Dressing._id._color.hair.grey._70);
		Order(ref a, ref _Dressing._id._color.hair.grey._50);
		Order(ref a, ref _Dressing._id._color.hair.grey._30);
		Order(ref a, ref _Dressing._id._color.hair.white);
		Order(ref a, ref _Dressing._id._color.hair.brown_B._5);
		Order(ref a, ref _Dressing._id._color.hair.brown_B._4);
		Order(ref a, ref _Dressing._id._color.hair.brown_B._3);
		Order(ref a, ref _Dressing._id._color.hair.brown_B._2);
		Order(ref a, ref _Dressing._id._color.hair.yellow._3);
		Order(ref a, ref _Dressing._id._color.hair.yellow._2);
		Order(ref a, ref _Dressing._id._color.hair.yellow._1);
		Order(ref a, ref _Dressing._id._color.hair.red._4);
		Order(ref a, ref _Dressing._id._color.hair.red._3);
		Order(ref a, ref _Dressing._id._color.hair.red._2);
		Order(ref a, ref _Dressing._id._color.hair.red._1);
		Order(ref a, ref _Dressing._id._color.hair.orange.a._4);
		Order(ref a, ref _Dressing._id._color.hair.orange.a._3);
		Order(ref a, ref _Dressing._id._color.hair.orange.a._2);
		Order(ref a, ref _Dressing._id._color.hair.orange.b._4);
		Order(ref a, ref _Dressing._id._color.hair.orange.b._3);
		Order(ref a, ref _Dressing._id._color.hair.orange.b._2);
		Order(ref a, ref _Dressing._id._color.hair.green.a._4);
		Order(ref a, ref _Dressing._id._color.hair.green.a._3);
		Order(ref a, ref _Dressing._id._color.hair.green.a._2);
		Order(ref a, ref _Dressing._id._color.hair.green.b._4);
		Order(ref a, ref _Dressing._id._color.hair.green.b._3);
		Order(ref a, ref _Dressing._id._color.hair.green.b._2);
		Order(ref a, ref _Dressing._id._color.hair.greenblue._4);
		Order(ref a, ref _Dressing._id._color.hair.greenblue._3);
		Order(ref a, ref _Dressing._id._color.hair.greenblue._2);
		Order(ref a, ref _Dressing._id._color.hair.blue.a._3);
		Order(ref a, ref _Dressing._id._color.hair.blue.a._2);
		Order(ref a, ref _Dressing._id._color.hair.blue.a._1);
		Order(ref a, ref _Dressing._id._color.hair.blue.b._3);
		Order(ref a, ref _Dressing._id._color.hair.blue.b._2);
		Order(ref a, ref _Dressing._id._color.hair.purple_B._3);
		Order(ref a, ref _Dressing._id._color.hair.purple_B._2);
		Order(ref a, ref _Dressing._id._color.hair.purple_B._1);
		Order(ref a, ref _Dressing._id._color.hair.pink_B._3);
		Order(ref a, ref _Dressing._id._color.hair.pink_B._2);
		Order(ref a, ref _Dressing._id._color.hair.pink_B._1);
		Order(ref a, ref _Dressing._id._color.hair.brown_A._3);
		Order(ref a, ref _Dressing._id._color.hair.brown_A._2);
		Order(ref a, ref _Dressing._id._color.hair.brown_A._1);
		// The count is taken after the last hair id.
		Order(ref a, ref _Dressing._id.numbers[_Dressing._type._color.hair]);
		_Dressing._commons[_Dressing._type._color.hair] = new _Dressing._Common[a];
	}
	/// <summary>
	/// After name, price and data name, hair rows hold a back colour and then a front colour.
	/// </summary>
	void Hair__Column()
	{
		int a = -1;
		Order(ref a, ref hair_Column._name);
		Order(ref a, ref hair_Column._price);
		Order(ref a, ref hair_Column._data_Name);
		Order(ref a, ref hair_Column.__color._back);
		Order(ref a, ref hair_Column.__color._front);
	}
	/// <summary>
	/// The same batched loop, for hair rows.
	/// </summary>
	public void Hair__Progress()
	{
		int a = db.progress;
		for (int b = a + db._progress.per_Frame, c = a; c < b; c++)
		{
			Hair__Progress_(c);
			if (db.Progress__Check_Length())
				return;
		}
	}
	/// <summary>
	/// Fills one hair entry. The back and front colours come from separate cells and go into the
	/// matching fields of _color.
	/// </summary>
	void Hair__Progress_(int Id)
	{
		Set(ref _Dressing._color.hairs[Id]._common.data_Name, db.db[Id][hair_Column._data_Name]);
		db.Price_Set(db.db[Id][hair_Column._price], ref _Dressing._color.hairs[Id]._common.price);
		_Dressing._commons[_Dressing._type._color.hair][Id] = _Dressing._color.hairs[Id]._common;
		db.Color_Set(ref _Dressing._color.hairs[Id]._color.back, db.db[Id][hair_Column.__color._back]);
		db.Color_Set(ref _Dressing._color.hairs[Id]._color.front, db.db[Id][hair_Column.__color._front]);
	}
	/// <summary>
	/// Hair column positions, with the back and front colour indexes grouped in a nested object.
	/// </summary>
	class Hair_Column
	{
		public int
			_name,
			_price,
			_data_Name;
		public _Color __color = new _Color();
		public class _Color
		{
			public int
				_back,
				_front;
		}
	}

	/// <summary>
	/// Column positions for the eyeball table.
	/// </summary>
	Eyeball_Column eyeball_Column = new Eyeball_Column();
	/// <summary>
	/// Eyeball setup. Its entries use the Color_Common type, which is also used by eyelids, noses
	/// and mouths and holds one colour plus a head-slot colour.
	/// </summary>
	public void Eyeball__Init()
	{
		Eyeball__Id();
		Eyeball__Column();
		_Database.Read(ref db.db, db._path.dressing._color.eyeball, db._headline.dressing._color.eyeball, _Database._split.csv);
		// Sized by the eyeball count from Eyeball__Id.
		_Dressing._color.eyeballs = new _Dressing.Types.Color_Common[_Dressing._id.numbers[_Dressing._type._color.eyeball]];
		for (int a = 0; a < _Dressing._color.eyeballs.Length; a++)
			_Dressing._color.eyeballs[a] = new _Dressing.Types.Color_Common();
		db.Progress__Start(_Dressing._id.numbers[_Dressing._type._color.eyeball]);
	}
	/// <summary>
	/// Eyeball ids start with black and end with the greys and white. This list adds a light green
	/// and a light blue, for 43 colour ids before the count.
	/// </summary>
	void Eyeball__Id()
	{
		int a = -1;
		Order(ref a, ref _Dressing._id._color.eyeball.black);
		Order(ref a, ref _Dressing._id._color.eyeball.red._3);
		Order(ref a, ref _Dressing._id._color.eyeball.red._2);
		Order(ref a, ref _Dressing._id._color.eyeball.red._1);
		Order(ref a, ref _Dressing._id._color.eyeball.orange.a._3);
		Order(ref a, ref _Dressing._id._color.eyeball.orange.a._2);
		Order(ref a, ref _Dressing._id._color.eyeball.orange.a._1);
		Order(ref a, ref _Dressing._id._color.eyeball.orange.b._3);
		Order(ref a, ref _Dressing._id._color.eyeball.orange.b._2);
		Order(ref a, ref _Dressing._id._color.eyeball.orange.b._1);
		Order(ref a, ref _Dressing._id._color.eyeball.yellow._3);
		Order(ref a, ref _Dressing._id._color.eyeball.yellow._2);
		Order(ref a, ref _Dressing._id._color.eyeball.yellow._1);
		Order(ref a, ref _Dressing._id._color.eyeball.green.a._3);
		Order(ref a, ref _Dressing._id._color.eyeball.green.a._2);
		Order(ref a, ref _Dressing._id._color.eyeball.green.a._1);
		Order(ref a, ref _Dressing._id._color.eyeball.green.b._3);
		Order(ref a, ref _Dressing._id._color.eyeball.green.b._2);
		Order(ref a, ref _Dressing._id._color.eyeball.green.b._1);
		Order(ref a, ref _Dressing._id._color.eyeball.green.light);
		Order(ref a, ref _Dressing._id._color.eyeball.greenblue._2);
		Order(ref a, ref _Dressing._id._color.eyeball.greenblue._1);
		Order(ref a, ref _Dressing._id._color.eyeball.blue.a._3);
		Order(ref a, ref _Dressing._id._color.eyeball.blue.a._2);
		Order(ref a, ref _Dressing._id._color.eyeball.blue.a._1);
		Order(ref a, ref _Dressing._id._color.eyeball.blue.b._3);
		Order(ref a, ref _Dressing._id._color.eyeball.blue.b._2);
		Order(ref a, ref _Dressing._id._color.eyeball.blue.b._1);
		Order(ref a, ref _Dressing._id._color.eyeball.blue.light);
		Order(ref a, ref _Dressing._id._color.eyeball.purple_B._2);
		Order(ref a, ref _Dressing._id._color.eyeball.purple_B._1);
		Order(ref a, ref _Dressing._id._color.eyeball.pink_A._2);
		Order(ref a, ref _Dressing._id._color.eyeball.pink_A._1);
		Order(ref a, ref _Dressing._id._color.eyeball.brown.a._3);
		Order(ref a, ref _Dressing._id._color.eyeball.brown.a._2);
		Order(ref a, ref _Dressing._id._color.eyeball.brown.a._1);
		Order(ref a, ref _Dressing._id._color.eyeball.brown.b._3);
		Order(ref a, ref _Dressing._id._color.eyeball.brown.b._2);
		Order(ref a, ref _Dressing._id._color.eyeball.brown.b._1);
		Order(ref a, ref _Dressing._id._color.eyeball.grey._70);
		Order(ref a, ref _Dressing._id._color.eyeball.grey._50);
		Order(ref a, ref _Dressing._id._color.eyeball.grey._30);
		Order(ref a, ref _Dressing._id._color.eyeball.white);
		// The count follows white, the last eyeball id.
		Order(ref a, ref _Dressing._id.numbers[_Dressing._type._color.eyeball]);
		_Dressing._commons[_Dressing._type._color.eyeball] = new _Dressing._Common[a];
	}
	/// <summary>
	/// Eyeball rows end with the entry's own colour, followed by the head-slot colour.
	/// </summary>
	void Eyeball__Column()
	{
		int a = -1;
		Order(ref a, ref eyeball_Column._name);
		Order(ref a, ref eyeball_Column._price);
		Order(ref a, ref eyeball_Column._data_Name);
		Order(ref a, ref eyeball_Column._color);
		Order(ref a, ref eyeball_Column._slot_Head_Color);
	}
	/// <summary>
	/// The same batched loop, for eyeball rows.
	/// </summary>
	public void Eyeball__Progress()
	{
		int a = db.progress;
		for (int b = a + db._progress.per_Frame, c = a; c < b; c++)
		{
			Eyeball__Progress_(c);
			if (db.Progress__Check_Length())
				return;
		}
	}
	/// <summary>
	/// Fills one eyeball entry. Besides its own colour, it gets a second colour stored under
	/// slot.head, read from its own column.
	/// </summary>
	void Eyeball__Progress_(int Id)
	{
		Set(ref _Dressing._color.eyeballs[Id]._common.data_Name, db.db[Id][eyeball_Column._data_Name]);
		db.Price_Set(db.db[Id][eyeball_Column._price], ref _Dressing._color.eyeballs[Id]._common.price);
		_Dressing._commons[_Dressing._type._color.eyeball][Id] = _Dressing._color.eyeballs[Id]._common;
		db.Color_Set(ref _Dressing._color.eyeballs[Id].color, db.db[Id][eyeball_Column._color]);
		db.Color_Set(ref _Dressing._color.eyeballs[Id].slot.head.color, db.db[Id][eyeball_Column._slot_Head_Color]);
	}
	/// <summary>
	/// Eyeball column positions. The eyelid, nose and mouth tables each have their own class with
	/// these same five fields.
	/// </summary>
	class Eyeball_Column
	{
		public int
			_name,
			_price,
			_data_Name,
			_color,
			_slot_Head_Color;
	}

	/// <summary>
	/// Column positions for the eyelid table.
	/// </summary>
	Eyelid_Column eyelid_Column = new Eyelid_Column();
	/// <summary>
	/// Eyelid setup. Reading this table replaces the eyeball rows in db.db, so the eyeball batches
	/// must be complete first.
	/// </summary>
	public void Eyelid__Init()
	{
		Eyelid__Id();
		Eyelid__Column();
		_Database.Read(ref db.db, db._path.dressing._color.eyelid, db._headline.dressing._color.eyelid, _Database._split.csv);
		_Dressing._color.eyelids = new _Dressing.Types.Color_Common[_Dressing._id.numbers[_Dressing._type._color.eyelid]];
		for (int a = 0; a < _Dressing._color.eyelids.Length; a++)
			_Dressing._color.eyelids[a] = new _Dressing.Types.Color_Common();
		db.Progress__Start(_Dressing._id.numbers[_Dressing._type._color.eyelid]);
	}
	/// <summary>
	/// Uses the same 43 names in the same order as the eyeball list, stored in separate eyelid
	/// fields with their own counter run.
	/// </summary>
	void Eyelid__Id()
	{
		int a = -1;
		Order(ref a, ref _Dressing._id._color.eyelid.black);
		Order(ref a, ref _Dressing._id._color.eyelid.red._3);
		Order(ref a, ref _Dressing._id._color.eyelid.red._2);
		Order(ref a, ref _Dressing._id._color.eyelid.red._1);
		Order(ref a, ref _Dressing._id._color.eyelid.orange.a._3);
		Order(ref a, ref _Dressing._id._color.eyelid.orange.a._2);
		Order(ref a, ref _Dressing._id._color.eyelid.orange.a._1);
		Order(ref a, ref _Dressing._id._color.eyelid.orange.b._3);
		Order(ref a, ref _Dressing._id._color.eyelid.orange.b._2);
		Order(ref a, ref _Dressing._id._color.eyelid.orange.b._1);
		Order(ref a, ref _Dressing._id._color.eyelid.yellow._3);
		Order(ref a, ref _Dressing._id._color.eyelid.yellow._2);
		Order(ref a, ref _Dressing._id._color.eyelid.yellow._1);
		Order(ref a, ref _Dressing._id._color.eyelid.green.a._3);
		Order(ref a, ref _Dressing._id._color.eyelid.green.a._2);
		Order(ref a, ref _Dressing._id._color.eyelid.green.a._1);
		Order(ref a, ref _Dressing._id._color.eyelid.green.b._3);
		Order(ref a, ref _Dressing._id._color.eyelid.green.b._2);
		Order(ref a, ref _Dressing._id._color.eyelid.green.b._1);
		Order(ref a, ref _Dressing._id._color.eyelid.green.light);
		Order(ref a, ref _Dressing._id._color.eyelid.greenblue._2);
		Order(ref a, ref _Dressing._id._color.eyelid.greenblue._1);
		Order(ref a, ref _Dressing._id._color.eyelid.blue.a._3);
		Order(ref a, ref _Dressing._id._color.eyelid.blue.a._2);
		Order(ref a, ref _Dressing._id._color.eyelid.blue.a._1);
		Order(ref a, ref _Dressing._id._color.eyelid.blue.b._3);
		Order(ref a, ref _Dressing._id._color.eyelid.blue.b._2);
		Order(ref a, ref _Dressing._id._color.eyelid.blue.b._1);
		Order(ref a, ref _Dressing._id._color.eyelid.blue.light);
		Order(ref a, ref _Dressing._id._color.eyelid.purple_B._2);
		Order(ref a, ref _Dressing._id._color.eyelid.purple_B._1);
		Order(ref a, ref _Dressing._id._color.eyelid.pink_A._2);
		Order(ref a, ref _Dressing._id._color.eyelid.pink_A._1);
		Order(ref a, ref _Dressing._id._color.eyelid.brown.a._3);
		Order(ref a, ref _Dressing._id._color.eyelid.brown.a._2);
		Order(ref a, ref _Dressing._id._color.eyelid.brown.a._1);
		Order(ref a, ref _Dressing._id._color.eyelid.brown.b._3);
		Order(ref a, ref _Dressing._id._color.eyelid.brown.b._2);
		Order(ref a, ref _Dressing._id._color.eyelid.brown.b._1);
		Order(ref a, ref _Dressing._id._color.eyelid.grey._70);
		Order(ref a, ref _Dressing._id._color.eyelid.grey._50);
		Order(ref a, ref _Dressing._id._color.eyelid.grey._30);
		Order(ref a, ref _Dressing._id._color.eyelid.white);
		// The count is taken after white, the last eyelid id.
		Order(ref a, ref _Dressing._id.numbers[_Dressing._type._color.eyelid]);
		_Dressing._commons[_Dressing._type._color.eyelid] = new _Dressing._Common[a];
	}
	/// <summary>
	/// Same column layout as the eyeball table: name, price, data name, colour, head-slot colour.
	/// </summary>
	void Eyelid__Column()
	{
		int a = -1;
		Order(ref a, ref eyelid_Column._name);
		Order(ref a, ref eyelid_Column._price);
		Order(ref a, ref eyelid_Column._data_Name);
		Order(ref a, ref eyelid_Column._color);
		Order(ref a, ref eyelid_Column._slot_Head_Color);
	}
	/// <summary>
	/// The same batched loop, for eyelid rows.
	/// </summary>
	public void Eyelid__Progress()
	{
		int a = db.progress;
		for (int b = a + db._progress.per_Frame, c = a; c < b; c++)
		{
			Eyelid__Progress_(c);
			if (db.Progress__Check_Length())
				return;
		}
	}
	/// <summary>
	/// Fills one eyelid entry: the common name and price, the commons table entry, then the own
	/// colour and the head-slot colour.
	/// </summary>
	void Eyelid__Progress_(int Id)
	{
		Set(ref _Dressing._color.eyelids[Id]._common.data_Name, db.db[Id][eyelid_Column._data_Name]);
		db.Price_Set(db.db[Id][eyelid_Column._price], ref _Dressing._color.eyelids[Id]._common.price);
		_Dressing._commons[_Dressing._type._color.eyelid][Id] = _Dressing._color.eyelids[Id]._common;
		db.Color_Set(ref _Dressing._color.eyelids[Id].color, db.db[Id][eyelid_Column._color]);
		db.Color_Set(ref _Dressing._color.eyelids[Id].slot.head.color, db.db[Id][eyelid_Column._slot_Head_Color]);
	}
	/// <summary>
	/// Eyelid column positions, filled by Eyelid__Column.
	/// </summary>
	class Eyelid_Column
	{
		public int
			_name,
			_price,
			_data_Name,
			_color,
			_slot_Head_Color;
	}

	/// <summary>
	/// Column positions for the nose table.
	/// </summary>
	Nose_Column nose_Column = new Nose_Column();
	/// <summary>
	/// Nose setup, in the same order as the other parts.
	/// </summary>
	public void Nose__Init()
	{
		Nose__Id();
		Nose__Column();
		_Database.Read(ref db.db, db._path.dressing._color.nose, db._headline.dressing._color.nose, _Database._split.csv);
		_Dressing._color.noses = new _Dressing.Types.Color_Common[_Dressing._id.numbers[_Dressing._type._color.nose]];
		for (int a = 0; a < _Dressing._color.noses.Length; a++)
			_Dressing._color.noses[a] = new _Dressing.Types.Color_Common();
		db.Progress__Start(_Dressing._id.numbers[_Dressing._type._color.nose]);
	}
	/// <summary>
	/// Nose ids are single fields with no shade levels: 16 colours from black to white. The nose
	/// table therefore has one row per hue.
	/// </summary>
	void Nose__Id()
	{
		int a = -1;
		Order(ref a, ref _Dressing._id._color.nose.black);
		Order(ref a, ref _Dressing._id._color.nose.red);
		Order(ref a, ref _Dressing._id._color.nose.orange_A);
		Order(ref a, ref _Dressing._id._color.nose.orange_B);
		Order(ref a, ref _Dressing._id._color.nose.yellow);
		Order(ref a, ref _Dressing._id._color.nose.green_A);
		Order(ref a, ref _Dressing._id._color.nose.green_B);
		Order(ref a, ref _Dressing._id._color.nose.greenblue);
		Order(ref a, ref _Dressing._id._color.nose.blue_A);
		Order(ref a, ref _Dressing._id._color.nose.blue_B);
		Order(ref a, ref _Dressing._id._color.nose.purple_B);
		Order(ref a, ref _Dressing._id._color.nose.pink_A);
		Order(ref a, ref _Dressing._id._color.nose.brown_A);
		Order(ref a, ref _Dressing._id._color.nose.brown_B);
		Order(ref a, ref _Dressing._id._color.nose.grey_50);
		Order(ref a, ref _Dressing._id._color.nose.white);
		// The count is taken after white, the last nose id.
		Order(ref a, ref _Dressing._id.numbers[_Dressing._type._color.nose]);
		_Dressing._commons[_Dressing._type._color.nose] = new _Dressing._Common[a];
	}
	/// <summary>
	/// Same five-column layout as the eyeball and eyelid tables.
	/// </summary>
	void Nose__Column()
	{
		int a = -1;
		Order(ref a, ref nose_Column._name);
		Order(ref a, ref nose_Column._price);
		Order(ref a, ref nose_Column._data_Name);
		Order(ref a, ref nose_Column._color);
		Order(ref a, ref nose_Column._slot_Head_Color);
	}
	/// <summary>
	/// The same batched loop, for nose rows.
	/// </summary>
	public void Nose__Progress()
	{
		int a = db.progress;
		for (int b = a + db._progress.per_Frame, c = a; c < b; c++)
		{
			Nose__Progress_(c);
			if (db.Progress__Check_Length())
				return;
		}
	}
	/// <summary>
	/// Fills one nose entry, with its own colour and a head-slot colour from separate cells.
	/// </summary>
	void Nose__Progress_(int Id)
	{
		Set(ref _Dressing._color.noses[Id]._common.data_Name, db.db[Id][nose_Column._data_Name]);
		db.Price_Set(db.db[Id][nose_Column._price], ref _Dressing._color.noses[Id]._common.price);
		_Dressing._commons[_Dressing._type._color.nose][Id] = _Dressing._color.noses[Id]._common;
		db.Color_Set(ref _Dressing._color.noses[Id].color, db.db[Id][nose_Column._color]);
		db.Color_Set(ref _Dressing._color.noses[Id].slot.head.color, db.db[Id][nose_Column._slot_Head_Color]);
	}
	/// <summary>
	/// Nose column positions, filled by Nose__Column.
	/// </summary>
	class Nose_Column
	{
		public int
			_name,
			_price,
			_data_Name,
			_color,
			_slot_Head_Color;
	}

	/// <summary>
	/// Column positions for the mouth table.
	/// </summary>
	Mouth_Column mouth_Column = new Mouth_Column();
	/// <summary>
	/// Mouth setup. The mouth table is the last one read into db.db here.
	/// </summary>
	public void Mouth__Init()
	{
		Mouth__Id();
		Mouth__Column();
		_Database.Read(ref db.db, db._path.dressing._color.mouth, db._headline.dressing._color.mouth, _Database._split.csv);
		_Dressing._color.mouths = new _Dressing.Types.Color_Common[_Dressing._id.numbers[_Dressing._type._color.mouth]];
		for (int a = 0; a < _Dressing._color.mouths.Length; a++)
			_Dressing._color.mouths[a] = new _Dressing.Types.Color_Common();
		db.Progress__Start(_Dressing._id.numbers[_Dressing._type._color.mouth]);
	}
	/// <summary>
	/// Mouth ids have their own list of 30 colours: black, then one pink_B shade before the reds,
	/// with the greys and white at the end. The mouth table rows must follow this order.
	/// </summary>
	void Mouth__Id()
	{
		int a = -1;
		Order(ref a, ref _Dressing._id._color.mouth.black);
		Order(ref a, ref _Dressing._id._color.mouth.pink_B._1);
		Order(ref a, ref _Dressing._id._color.mouth.red._4);
		Order(ref a, ref _Dressing._id._color.mouth.red._3);
		Order(ref a, ref _Dressing._id._color.mouth.orange.a._2);
		Order(ref a, ref _Dressing._id._color.mouth.orange.a._1);
		Order(ref a, ref _Dressing._id._color.mouth.orange.b._3);
		Order(ref a, ref _Dressing._id._color.mouth.orange.b._2);
		Order(ref a, ref _Dressing._id._color.mouth.yellow._3);
		Order(ref a, ref _Dressing._id._color.mouth.yellow._1);
		Order(ref a, ref _Dressing._id._color.mouth.green.a._3);
		Order(ref a, ref _Dressing._id._color.mouth.green.a._2);
		Order(ref a, ref _Dressing._id._color.mouth.green.b._3);
		Order(ref a, ref _Dressing._id._color.mouth.green.b._2);
		Order(ref a, ref _Dressing._id._color.mouth.greenblue._2);
		Order(ref a, ref _Dressing._id._color.mouth.greenblue._1);
		Order(ref a, ref _Dressing._id._color.mouth.blue.a._2);
		Order(ref a, ref _Dressing._id._color.mouth.blue.a._1);
		Order(ref a, ref _Dressing._id._color.mouth.blue.b._2);
		Order(ref a, ref _Dressing._id._color.mouth.blue.b._1);
		Order(ref a, ref _Dressing._id._color.mouth.purple_B._2);
		Order(ref a, ref _Dressing._id._color.mouth.purple_B._1);
		Order(ref a, ref _Dressing._id._color.mouth.brown.a._2);
		Order(ref a, ref _Dressing._id._color.mouth.brown.a._1);
		Order(ref a, ref _Dressing._id._color.mouth.brown.b._2);
		Order(ref a, ref _Dressing._id._color.mouth.brown.b._1);
		Order(ref a, ref _Dressing._id._color.mouth.grey._70);
		Order(ref a, ref _Dressing._id._color.mouth.grey._50);
		Order(ref a, ref _Dressing._id._color.mouth.grey._30);
		Order(ref a, ref _Dressing._id._color.mouth.white);
		// The count is taken after white, the last mouth id.
		Order(ref a, ref _Dressing._id.numbers[_Dressing._type._color.mouth]);
		_Dressing._commons[_Dressing._type._color.mouth] = new _Dressing._Common[a];
	}
	/// <summary>
	/// Same five-column layout as the other single-colour parts; the call order must match the
	/// mouth table.
	/// </summary>
	void Mouth__Column()
	{
		int a = -1;
		Order(ref a, ref mouth_Column._name);
		Order(ref a, ref mouth_Column._price);
		Order(ref a, ref mouth_Column._data_Name);
		Order(ref a, ref mouth_Column._color);
		Order(ref a, ref mouth_Column._slot_Head_Color);
	}
	/// <summary>
	/// The same batched loop, for mouth rows.
	/// </summary>
	public void Mouth__Progress()
	{
		int a = db.progress;
		for (int b = a + db._progress.per_Frame, c = a; c < b; c++)
		{
			Mouth__Progress_(c);
			if (db.Progress__Check_Length())
				return;
		}
	}
	/// <summary>
	/// Fills one mouth entry: the common name and price, the commons table entry, then the own
	/// colour and the head-slot colour.
	/// </summary>
	void Mouth__Progress_(int Id)
	{
		Set(ref _Dressing._color.mouths[Id]._common.data_Name, db.db[Id][mouth_Column._data_Name]);
		db.Price_Set(db.db[Id][mouth_Column._price], ref _Dressing._color.mouths[Id]._common.price);
		_Dressing._commons[_Dressing._type._color.mouth][Id] = _Dressing._color.mouths[Id]._common;
		db.Color_Set(ref _Dressing._color.mouths[Id].color, db.db[Id][mouth_Column._color]);
		db.Color_Set(ref _Dressing._color.mouths[Id].slot.head.color, db.db[Id][mouth_Column._slot_Head_Color]);
	}
	/// <summary>
	/// Mouth column positions, filled by Mouth__Column.
	/// </summary>
	class Mouth_Column
	{
		public int
			_name,
			_price,
			_data_Name,
			_color,
			_slot_Head_Color;
	}
}
