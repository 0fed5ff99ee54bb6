/*
 * Builds the shared tile catalogue in _Tile from a CSV sheet, in two phases. Init copies the atlas
 * references and fills each lookup table of _Tile, such as slot types, atlas groups, depths,
 * interactions, colliders, toggles, break modes and debris sizes. It then fixes the column
 * positions in _column, reads the sheet into db.db, allocates one _Tile.Tiles per id and starts
 * the database progress counter. Progress then converts rows in batches of db._progress.per_Frame,
 * each through Progress_, which turns text cells into values from those tables. Init must finish
 * before Progress runs, because the conversion indexes arrays and reads table values that Init
 * creates.
 */
using UnityEngine;

/// <summary>
/// Results are written to the static _Tile state rather than to this component, so any code that
/// reads _Tile after loading sees the converted tiles.
/// </summary>
public class Init__Db__Tile : MyBehaviour {

	public Init__Database				db;

	public Init__Db__Tile__Id			tile_Id;

	/// <summary>
	/// Copied into _Tile.altas by Init. _Tile.altas is a separate array, so replacing entries here
	/// later does not change it.
	/// </summary>
	public UIAtlas[]					altas;

	/// <summary>
	/// Holds the column index of every tile field. Database_Column fills it, and Progress_ reads it
	/// as db.db[Id][index].
	/// </summary>
	private						_Column		_column = new _Column();

	/// <summary>
	/// Scratch state kept between Progress_ calls. Its slot_Type counter persists across rows and
	/// batches, and depends on Progress visiting ids in ascending order.
	/// </summary>
	private						_Progress	_progress = new _Progress();

	/// <summary>
	/// The order of calls matters here. The lookup tables and column positions are set before the
	/// sheet is read. The tile array is allocated before progress starts, because Progress_ writes
	/// into _Tile.tiles[Id] from the first batch.
	/// </summary>
	public void Init () {
		
		// The new array takes the length of the assigned atlases, and each reference is copied one
		// by one. An empty altas gives an empty _Tile.altas.
		_Tile.altas = new UIAtlas[this.altas.Length];
		
		for (int i = 0; i < _Tile.altas.Length; i++) {

			_Tile.altas[i] = altas[i];
		}

		// Slot_Type must run first, because it allocates _Tile.slot_Types. Progress_ later reads
		// the end and all fields of these entries as bounds on tile ids.
		Slot_Type();

		tile_Id._Order();

		// These tables do not depend on each other. They must all exist before Progress_ maps cell
		// text onto them.
		Sprite_Depth_();
		Type_();

		Depth_();

		Interact_();

		Collider_();
		Collider_Type_();

		Toggle_();

		Sprite_Type_();

		Light_();

		Break_();

		Debris_();

		// Fixes which CSV column each tile field comes from. The sequence in Database_Column has
		// to follow the column layout of the tile sheet.
		Database_Column();

		// Reads the tile sheet into db.db, using the tile path and headline and CSV splitting.
		// Progress_ later indexes its rows directly by tile id.
		_Database.Read(ref db.db, db._path.tile, db._headline.tile, _Database._split.csv);

		// Sized from _Tile.id.number, the same count passed to db.Progress__Start. Progress
		// therefore visits ids inside this array.
		_Tile.tiles = new _Tile.Tiles[_Tile.id.number];

		for (int i = 0; i < _Tile.tiles.Length; i++) {

			_Tile.tiles[i] = new _Tile.Tiles();
		}

		db.Progress__Start(_Tile.id.number);
	}

	/// <summary>
	/// Every slot category gets its value from one counter that starts at -1 and is shared by
	/// reference through each Order call. The listed order therefore decides each value, and
	/// inserting a line shifts every later category.
	/// </summary>
	private void Slot_Type () {

		int	order = -1;

		Order(ref order, ref _Tile.slot_Type.nature.element);
		Order(ref order, ref _Tile.slot_Type.nature._object);
		Order(ref order, ref _Tile.slot_Type.nature.animal);

		Order(ref order, ref _Tile.slot_Type.village);

		Order(ref order, ref _Tile.slot_Type.home.	frame);
		Order(ref order, ref _Tile.slot_Type.home.	wallpaper);
		Order(ref order, ref _Tile.slot_Type.home.	door);
		Order(ref order, ref _Tile.slot_Type.home.	window);
		Order(ref order, ref _Tile.slot_Type.home.	curtain);
		Order(ref order, ref _Tile.slot_Type.home.	furniture);
		Order(ref order, ref _Tile.slot_Type.home.	_object);
		Order(ref order, ref _Tile.slot_Type.home.	kitchen);
		Order(ref order, ref _Tile.slot_Type.home.	toilet);
		Order(ref order, ref _Tile.slot_Type.home.	entrance);
		Order(ref order, ref _Tile.slot_Type.home.	garden);
		Order(ref order, ref _Tile.slot_Type.home.	other);

		Order(ref order, ref _Tile.slot_Type.park);
		Order(ref order, ref _Tile.slot_Type.street);
		Order(ref order, ref _Tile.slot_Type.vehicle);

		Order(ref order, ref _Tile.slot_Type.school);
		Order(ref order, ref _Tile.slot_Type.restaurant);
		Order(ref order, ref _Tile.slot_Type.food);
		Order(ref order, ref _Tile.slot_Type.drink);

		Order(ref order, ref _Tile.slot_Type.shop.	toy);
		Order(ref order, ref _Tile.slot_Type.shop.	table_Game);

		Order(ref order, ref _Tile.slot_Type.office);
		Order(ref order, ref _Tile.slot_Type.workshop);
		Order(ref order, ref _Tile.slot_Type.factory);

		Order(ref order, ref _Tile.slot_Type.stage);

		Order(ref order, ref _Tile.slot_Type.japanese.	frame);
		Order(ref order, ref _Tile.slot_Type.japanese.	_object);

		Order(ref order, ref _Tile.slot_Type.candy_Land);
		Order(ref order, ref _Tile.slot_Type.fantasy);
		Order(ref order, ref _Tile.slot_Type.digital);
		Order(ref order, ref _Tile.slot_Type.other);
		Order(ref order, ref _Tile.slot_Type.tourist_Train);
		Order(ref order, ref _Tile.slot_Type.special);

		Order(ref order, ref _Tile.slot_Type.block);

		Order(ref order, ref _Tile.slot_Type._color.	square);
		Order(ref order, ref _Tile.slot_Type._color.	polygon);

		Order(ref order, ref _Tile.slot_Type.text.	number);
		Order(ref order, ref _Tile.slot_Type.text.	english);
		Order(ref order, ref _Tile.slot_Type.text.	japanese);
		Order(ref order, ref _Tile.slot_Type.text.	_string);

		Order(ref order, ref _Tile.slot_Type.number);

		// slot_Type.number is used as the array length, so it has to stay the final entry of the
		// sequence above.
		_Tile.slot_Types = new _Tile.Slot_Types[_Tile.slot_Type.number];

		for (int i = 0; i < _Tile.slot_Types.Length; i++) {

				_Tile.slot_Types[i] = new _Tile.Slot_Types();

			// The counter is reset for each element. start, end and all are therefore ordered
			// inside each Slot_Types, independently of the category sequence.
			order = -1;

			Order(ref order, ref _Tile.slot_Types[i].start);
			Order(ref order, ref _Tile.slot_Types[i].end);
			Order(ref order, ref _Tile.slot_Types[i].all);
		}
	}

	/// <summary>
	/// Atlas group table, stored per tile in tiles[Id].altas by Progress_. The counter starts at -2
	/// here, not at the -1 used by the other tables. Changing this start shifts every value in this
	/// table.
	/// </summary>
	private void Sprite_Depth_ () {

		int	order = -2;		//Start.

		Order(ref order, ref _Tile.altas_Type.empty);
		Order(ref order, ref _Tile.altas_Type.back.nature_Home);
		Order(ref order, ref _Tile.altas_Type.back.place_Other);

		Order(ref order, ref _Tile.altas_Type.middle.nature_Home);
		Order(ref order, ref _Tile.altas_Type.middle.place_Other);

		Order(ref order, ref _Tile.altas_Type.front.nature);
		Order(ref order, ref _Tile.altas_Type.front.home_Main);
		Order(ref order, ref _Tile.altas_Type.front.home_Room);
		Order(ref order, ref _Tile.altas_Type.front.place);
		Order(ref order, ref _Tile.altas_Type.front.other);

		Order(ref order, ref _Tile.altas_Type.objects);
		Order(ref order, ref _Tile.altas_Type.text);
		Order(ref order, ref _Tile.altas_Type.circuit);
		Order(ref order, ref _Tile.altas_Type.number);
	}

	/// <summary>
	/// The three tile kinds. Progress_ maps the type cell onto them and falls back to tile for
	/// unknown text.
	/// </summary>
	private void Type_ () {

		int	order = -1;

		Order(ref order, ref _Tile.type.tile);
		Order(ref order, ref _Tile.type.objects);
		Order(ref order, ref _Tile.type._string);
	}

	/// <summary>
	/// Drawing layers in sequence from back to number. collider and display are not part of the
	/// sequence; they are derived from it afterwards.
	/// </summary>
	private void Depth_ () {

		int	order = -1;

		Order(ref order, ref _Tile.depth.back);
		Order(ref order, ref _Tile.depth.middle);
		Order(ref order, ref _Tile.depth.front);
		Order(ref order, ref _Tile.depth.text);
		Order(ref order, ref _Tile.depth.wire._1);
		Order(ref order, ref _Tile.depth.wire._2);
		Order(ref order, ref _Tile.depth.number);

		// These two read front and text, so they must follow the Order calls above. For example,
		// if front holds 2, collider becomes 3.
		Set(ref _Tile.depth.collider, _Tile.depth.front + 1);
		Set(ref _Tile.depth.display, _Tile.depth.text + 1);
	}

	/// <summary>
	/// Each interaction gets its own entry, including each direction of sit, sleep, defecate and
	/// piano. number closes the list and sizes the per-tile interacts array in Progress_, so new
	/// interactions belong before it.
	/// </summary>
	private void Interact_ () {

		int	order = -1;

		Order(ref order, ref _Tile.interact.liquid.	water);
		Order(ref order, ref _Tile.interact.liquid.	lava);

		Order(ref order, ref _Tile.interact.conveyor.	left);
		Order(ref order, ref _Tile.interact.conveyor.	right);
		Order(ref order, ref _Tile.interact.conveyor.	up);
		Order(ref order, ref _Tile.interact.conveyor.	down);
		Order(ref order, ref _Tile.interact.conveyor.	a);
		Order(ref order, ref _Tile.interact.conveyor.	b);

		Order(ref order, ref _Tile.interact.explode);

		Order(ref order, ref _Tile.interact.pick.	standard);
		Order(ref order, ref _Tile.interact.pick.	change);

		Order(ref order, ref _Tile.interact.stair);
		Order(ref order, ref _Tile.interact.climb);

		Order(ref order, ref _Tile.interact.food);

		Order(ref order, ref _Tile.interact.kiss);
		Order(ref order, ref _Tile.interact.gacha);

		Order(ref order, ref _Tile.interact.tissue.	standard);
		Order(ref order, ref _Tile.interact.tissue.	toilet);

		Order(ref order, ref _Tile.interact.sit.	right);
		Order(ref order, ref _Tile.interact.sit.	left);
		Order(ref order, ref _Tile.interact.sit.	front);
		Order(ref order, ref _Tile.interact.sit.	change_Direction);

		Order(ref order, ref _Tile.interact.kneel);

		Order(ref order, ref _Tile.interact.sleep.	right);
		Order(ref order, ref _Tile.interact.sleep.	left);
		Order(ref order, ref _Tile.interact.sleep.	front);

		Order(ref order, ref _Tile.interact.defecate.	right);
		Order(ref order, ref _Tile.interact.defecate.	left);
		Order(ref order, ref _Tile.interact.defecate.	front);

		Order(ref order, ref _Tile.interact.swing);

		Order(ref order, ref _Tile.interact.hide);

		Order(ref order, ref _Tile.interact.piano.	right);
		Order(ref order, ref _Tile.interact.piano.	left);
		Order(ref order, ref _Tile.interact.piano.	front);

		Order(ref order, ref _Tile.interact.vibraphone);

		Order(ref order, ref _Tile.interact.drum_Kit);

		Order(ref order, ref _Tile.interact.temple_Block.	right);
		Order(ref order, ref _Tile.interact.temple_Block.	left);
		Order(ref order, ref _Tile.interact.taiko);

		Order(ref order, ref _Tile.interact.tourist_Train);

		Order(ref order, ref _Tile.interact.clock);
		Order(ref order, ref _Tile.interact.calendar);
		Order(ref order, ref _Tile.interact.compass);
		Order(ref order, ref _Tile.interact.calculator);

		Order(ref order, ref _Tile.interact.eye_Test_Paper);
		Order(ref order, ref _Tile.interact.crocodile_Dentist);
		Order(ref order, ref _Tile.interact.penguin_Trap);
		Order(ref order, ref _Tile.interact.connect_Four);

		Order(ref order, ref _Tile.interact.menu.dressing);

		Order(ref order, ref _Tile.interact.network.	message);
		Order(ref order, ref _Tile.interact.network.	multiplayer);

		Order(ref order, ref _Tile.interact.number);
	}

	/// <summary>
	/// A collider table kept apart from collider_Type. Progress_ assigns tiles only values from the
	/// collider_Type table.
	/// </summary>
	private void Collider_ () {

		int	order = -1;

		Order(ref order, ref _Tile.collider.empty);
		Order(ref order, ref _Tile.collider.solid);
		Order(ref order, ref _Tile.collider.platform);

		Order(ref order, ref _Tile.collider.stair.left.	solid);
		Order(ref order, ref _Tile.collider.stair.left.	platform);
		Order(ref order, ref _Tile.collider.stair.right.solid);
		Order(ref order, ref _Tile.collider.stair.right.platform);

		Order(ref order, ref _Tile.collider.slope.left.	solid);
		Order(ref order, ref _Tile.collider.slope.left.	platform);
		Order(ref order, ref _Tile.collider.slope.right.solid);
		Order(ref order, ref _Tile.collider.slope.right.platform);
	}

	/// <summary>
	/// Same layout as Collider_, but with top_Platform single and chain inserted after platform.
	/// Because the counter is shared, the stair and slope entries here get different values from
	/// their namesakes in Collider_.
	/// </summary>
	private void Collider_Type_ () {

		int	order = -1;

		Order(ref order, ref _Tile.collider_Type.empty);
		Order(ref order, ref _Tile.collider_Type.solid);
		Order(ref order, ref _Tile.collider_Type.platform);

		Order(ref order, ref _Tile.collider_Type.top_Platform.single);
		Order(ref order, ref _Tile.collider_Type.top_Platform.chain);

		Order(ref order, ref _Tile.collider_Type.stair.left.	solid);
		Order(ref order, ref _Tile.collider_Type.stair.left.	platform);
		Order(ref order, ref _Tile.collider_Type.stair.right.	solid);
		Order(ref order, ref _Tile.collider_Type.stair.right.	platform);

		Order(ref order, ref _Tile.collider_Type.slope.left.	solid);
		Order(ref order, ref _Tile.collider_Type.slope.left.	platform);
		Order(ref order, ref _Tile.collider_Type.slope.right.	solid);
		Order(ref order, ref _Tile.collider_Type.slope.right.	platform);
	}

	/// <summary>
	/// _null is the first entry. Progress_ assigns it when the send type cell matches none of the
	/// other names.
	/// </summary>
	private void Toggle_ () {

		int	order = -1;

		Order(ref order, ref _Tile.toggle.send_Type._null);
		Order(ref order, ref _Tile.toggle.send_Type._switch);
		Order(ref order, ref _Tile.toggle.send_Type.on);
		Order(ref order, ref _Tile.toggle.send_Type.off);
		Order(ref order, ref _Tile.toggle.send_Type.add);
		Order(ref order, ref _Tile.toggle.send_Type.subtract);
	}

	/// <summary>
	/// simple is the fallback in Progress_. Only the exact text Filled selects filled.
	/// </summary>
	private void Sprite_Type_ () {

		int	order = -1;

		Order(ref order, ref _Tile.sprite_Type.simple);
		Order(ref order, ref _Tile.sprite_Type.filled);
	}

	/// <summary>
	/// number closes the list, as in the other tables. Progress_ stores each tile's light level as
	/// a parsed integer, not as one of these entries.
	/// </summary>
	private void Light_ () {
	
		int	order = -1;

		Order(ref order, ref _Tile.light.small);
		Order(ref order, ref _Tile.light.middle);
		Order(ref order, ref _Tile.light.large);

		Order(ref order, ref _Tile.light.number);
	}

	/// <summary>
	/// number sizes each tile's _break.types array in Progress_. Every other entry is the index of
	/// one break mode in that array.
	/// </summary>
	private void Break_ () {

		int order = -1;

		Order(ref order, ref _Tile._break.press.up);
		Order(ref order, ref _Tile._break.press.down);
		Order(ref order, ref _Tile._break.hit.slash);
		Order(ref order, ref _Tile._break.hit.shoot);

		Order(ref order, ref _Tile._break.number);
	}

	/// <summary>
	/// Progress_ assigns small, middle or large from the quantity cell. empty is not assigned
	/// there, so any other quantity text leaves the tile's value as it was.
	/// </summary>
	private void Debris_ () {

		int order = -1;

		Order(ref order, ref _Tile.debris.empty);
		Order(ref order, ref _Tile.debris.small);
		Order(ref order, ref _Tile.debris.middle);
		Order(ref order, ref _Tile.debris.large);

		Order(ref order, ref _Tile.debris.number);
	}

	/// <summary>
	/// Column positions follow the column order of the sheet: the name block first, then slot_Type
	/// onward. One counter runs through the whole list. Adding or removing a sheet column therefore
	/// means adding or removing the matching line at the same place, or every later field reads the
	/// wrong cell.
	/// </summary>
	private void Database_Column () {

		int	order = -1;

		// The name array receives its positions from the same running counter, before any other
		// column.
		Orders(ref order, ref this._column.name);

		Order(ref order, ref _column.slot_Type);

		Order(ref order, ref _column.price);

		Order(ref order, ref _column.data_Name);

		Order(ref order, ref _column.altas);

		Order(ref order, ref _column.sprite_Name);

		Order(ref order, ref _column.slot.position.x);
		Order(ref order, ref _column.slot.position.y);

		Order(ref order, ref _column.slot.scale);

		Order(ref order, ref _column.type);

		Order(ref order, ref _column.depth);

		Order(ref order, ref _column.interact._1);
		Order(ref order, ref _column.interact._2);
		Order(ref order, ref _column.interact._3);

		Order(ref order, ref _column.collider_Type._1);
		Order(ref order, ref _column.collider_Type._2);
		Order(ref order, ref _column.collider_Type._3);

		Order(ref order, ref _column.toggle.state.init);
		Order(ref order, ref _column.toggle.state.max);

		Order(ref order, ref _column.toggle.save);
		Order(ref order, ref _column.toggle.editor);

		Order(ref order, ref _column.toggle.action.start);
		Order(ref order, ref _column.toggle.action.end);

		Order(ref order, ref _column.toggle.hit.slash);

		Order(ref order, ref _column.toggle.send_Type);

		Order(ref order, ref _column.toggle.receive._switch);
		Order(ref order, ref _column.toggle.receive.on);
		Order(ref order, ref _column.toggle.receive.off);
		Order(ref order, ref _column.toggle.receive.add);
		Order(ref order, ref _column.toggle.receive.subtract);

		Order(ref order, ref _column.action_Interact);

		Order(ref order, ref _column.size.width);
		Order(ref order, ref _column.size.height);

		Order(ref order, ref _column.position.x);
		Order(ref order, ref _column.position.y);

		Order(ref order, ref	_column.sprite.width);
		Order(ref order, ref	_column.sprite.height);

		Order(ref order, ref _column.scale.x);
		Order(ref order, ref _column.scale.y);

		Order(ref order, ref _column.angle);

		Order(ref order, ref _column.color);

		Order(ref order, ref _column.sprite_Type);

		Order(ref order, ref _column.light_Level);

		Order(ref order, ref _column._break.is_Break);
		Order(ref order, ref _column._break.type.press.up);
		Order(ref order, ref _column._break.type.press.down);
		Order(ref order, ref _column._break.type.hit.slash);
		Order(ref order, ref _column._break.type.hit.shoot);

		Order(ref order, ref _column.debris.quantity);
		Order(ref order, ref _column.debris._color._1);
		Order(ref order, ref _column.debris._color._2);
		Order(ref order, ref _column.debris._color._3);
		Order(ref order, ref _column.debris._color._4);
	}

	/// <summary>
	/// Converts up to per_Frame rows per call, starting at db.progress. The start is held in a
	/// local, so the batch bounds stay fixed even if db.progress changes during the loop.
	/// </summary>
	public void Progress () {

		int	start = db.progress;

		for (int i = start; i < start + db._progress.per_Frame; i++) {

			Progress_(i);

			// Checked after each row, so the row just converted is kept even when the check ends
			// the batch early. This makes the last batch shorter.
			if (db.Progress__Check_Length())	break;
		}
	}

	/// <summary>
	/// Converts row Id of db.db into _Tile.tiles[Id], matching text cells against exact names;
	/// unknown atlas text falls back to empty. _progress.slot_Type rises by one on each row whose
	/// slot type cell passes db.Term_True, so the following rows belong to that section. A tile is
	/// marked hidden when its id lies in the range tested by Inside_Equal, from end + 1 up to all
	/// of the current section. For example, with end 9 that range begins at id 10.
	/// </summary>
	private void Progress_ (int Id) {

		//Check start slot type.
		if (db.Term_True(db.db[Id][_column.slot_Type]))	_progress.slot_Type++;

		//Data name.
		Set(ref _Tile.tiles[Id].data_Name, db.db[Id][_column.data_Name]);
		
		//Price.
		db.Price_Set(db.db[Id][_column.price], ref _Tile.tiles[Id].price);

		//Sprite depth.
		if (		db.db[Id][_column.altas] == "Empty")					Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.empty);
		else if (	db.db[Id][_column.altas] == "Back_Nature_Home")			Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.back.nature_Home);
		else if (	db.db[Id][_column.altas] == "Back_Place_Other")			Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.back.place_Other);
		else if (	db.db[Id][_column.altas] == "Middle_Nature_Home")		Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.middle.nature_Home);
		else if (	db.db[Id][_column.altas] == "Middle_Place_Other")		Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.middle.place_Other);

		else if (	db.db[Id][_column.altas] == "Front_Nature")				Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.nature);
		else if (	db.db[Id][_column.altas] == "Front_Home_Main")			Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.home_Main);
		else if (	db.db[Id][_column.altas] == "Front_Home_Room")			Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.home_Room);
		else if (	db.db[Id][_column.altas] == "Front_Place")				Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.place);
		else if (	db.db[Id][_column.altas] == "Front_Other")				Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.front.other);

		else if (	db.db[Id][_column.altas] == "Objects")					Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.objects);
		else if (	db.db[Id][_column.altas] == "Text")						Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.text);
		else if (	db.db[Id][_column.altas] == "Circuit")					Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.circuit);

		else																Set(ref _Tile.tiles[Id].altas, _Tile.altas_Type.empty);

		//Sprite name.
		Set(ref _Tile.tiles[Id].sprite_Name, db.db[Id][_column.sprite_Name]);

		//Hide.
		if (Inside_Equal(_progress.slot_Type, 0, _Tile.slot_Types.Length - 1) && Inside_Equal(Id, _Tile.slot_Types[_progress.slot_Type].end + 1, _Tile.slot_Types[_progress.slot_Type].all))	True(ref _Tile.tiles[Id].slot.hide);

		//Slot position.
		db.Float_Parse(db.db[Id][_column.slot.position.x], out _Tile.tiles[Id].slot.position.x);
		db.Float_Parse(db.db[Id][_column.slot.position.y], out _Tile.tiles[Id].slot.position.y);

		//Slot scale.
		db.Float_Parse(db.db[Id][_column.slot.scale], out _Tile.tiles[Id].slot.scale);

		//Type.
		Set(ref _progress.type, db.db[Id][_column.type]);

		// The cell is first copied into _progress.type and then compared. Any unknown value falls
		// back to tile.
		if (		_progress.type == "Tile")										Set(ref _Tile.tiles[Id].type, _Tile.type.tile);
		else if (	_progress.type == "Objects")									Set(ref _Tile.tiles[Id].type, _Tile.type.objects);
		else if (	_progress.type == "String")										Set(ref _Tile.tiles[Id].type, _Tile.type._string);

		else																		Set(ref _Tile.tiles[Id].type, _Tile.type.tile);

		//Depth.
		Set(ref _progress.depth, db.db[Id][_column.depth]);

		// There is no fallback branch here, so an unknown depth leaves tiles[Id].depth unchanged.
		if (		_progress.depth == "Back")										Set(ref _Tile.tiles[Id].depth, _Tile.depth.back);
		else if (	_progress.depth == "Middle")									Set(ref _Tile.tiles[Id].depth, _Tile.depth.middle);
		else if (	_progress.depth == "Front")										Set(ref _Tile.tiles[Id].depth, _Tile.depth.front);
		else if (	_progress.depth == "Text")										Set(ref _Tile.tiles[Id].depth, _Tile.depth.text);
		else if (	_progress.depth == "Wire_1")									Set(ref _Tile.tiles[Id].depth, _Tile.depth.wire._1);
		else if (	_progress.depth == "Wire_2")									Set(ref _Tile.tiles[Id].depth, _Tile.depth.wire._2);

		//Interact.
		_Tile.tiles[Id].interacts = new bool[_Tile.interact.number];

		// The array is created anew for each row and cleared before any flag is set. Flags from an
		// earlier row cannot carry over.
		Falses(ref _Tile.tiles[Id].interacts);

		// The three interaction cells form a path: the first picks the interaction, the second a
		// direction or variant, the third an extra option. If the first cell is unknown, every
		// flag stays false.
		Set(ref _progress.type_1, db.db[Id][_column.interact._1]);
		Set(ref _progress.type_2, db.db[Id][_column.interact._2]);
		Set(ref _progress.type_3, db.db[Id][_column.interact._3]);

		if (		_progress.type_1 == "Liquid") {

			// A Liquid row whose second cell is neither Water nor Lava sets no flag.
			if(			_progress.type_2 == "Water")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.liquid.water]);
			else if (	_progress.type_2 == "Lava")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.liquid.lava]);
		}
		else if (	_progress.type_1 == "Conveyor") {

			if(			_progress.type_2 == "Left")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.conveyor.left]);
			else if (	_progress.type_2 == "Right")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.conveyor.right]);
			else if (	_progress.type_2 == "Up")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.conveyor.up]);
			else if (	_progress.type_2 == "Down")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.conveyor.down]);

			// Unlike the direction, the A/B choice has a fallback. Any third cell other than A
			// sets b, so every conveyor tile gets exactly one of a or b.
			if(			_progress.type_3 == "A")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.conveyor.a]);
			else													True(ref _Tile.tiles[Id].interacts[_Tile.interact.conveyor.b]);
		}
		else if (	_progress.type_1 == "Explode")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.explode]);
		else if (	_progress.type_1 == "Pick") {

			// Every Pick tile gets the standard flag. Change adds a second flag instead of
			// replacing the first.
			True(ref _Tile.tiles[Id].interacts[_Tile.interact.pick.standard]);

			if (		_progress.type_2 == "Change")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.pick.change]);
		}
		else if (	_progress.type_1 == "Stair")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.stair]);
		else if (	_progress.type_1 == "Climb")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.climb]);

		else if (	_progress.type_1 == "Food")						True(ref _Tile.tiles[Id].interacts[_Tile.interact.food]);

		else if (	_progress.type_1 == "Kiss")						True(ref _Tile.tiles[Id].interacts[_Tile.interact.kiss]);
		else if (	_progress.type_1 == "Gacha")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.gacha]);

		else if (	_progress.type_1 == "Sit") {

			// All sets the three directions together. change_Direction comes from the third cell
			// and can combine with any of them.
			if(			_progress.type_2 == "Right")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.sit.right]);
			else if (	_progress.type_2 == "Left")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.sit.left]);
			else if (	_progress.type_2 == "Front")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.sit.front]);
			else if (	_progress.type_2 == "All") {

				True(ref _Tile.tiles[Id].interacts[_Tile.interact.sit.right]);
				True(ref _Tile.tiles[Id].interacts[_Tile.interact.sit.left]);
				True(ref _Tile.tiles[Id].interacts[_Tile.interact.sit.front]);
			}

			if(			_progress.type_3 == "Change_Direction")	True(ref _Tile.tiles[Id].interacts[_Tile.interact.sit.change_Direction]);
		}
		else if (	_progress.type_1 == "Kneel")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.kneel]);
		else if (	_progress.type_1 == "Sleep") {

			// Sleep has no All option, unlike Sit and Defecate, so All sets no flag here.
			if(			_progress.type_2 == "Right")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.sleep.right]);
			else if (	_progress.type_2 == "Left")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.sleep.left]);
			else if (	_progress.type_2 == "Front")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.sleep.front]);
		}
		else if (	_progress.type_1 == "Defecate") {

			if(			_progress.type_2 == "Right")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.defecate.right]);
			else if (	_progress.type_2 == "Left")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.defecate.left]);
			else if (	_progress.type_2 == "Front")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.defecate.front]);
			else if (	_progress.type_2 == "All") {

				True(ref _Tile.tiles[Id].interacts[_Tile.interact.defecate.right]);
				True(ref _Tile.tiles[Id].interacts[_Tile.interact.defecate.left]);
				True(ref _Tile.tiles[Id].interacts[_Tile.interact.defecate.front]);
			}
		}
		else if (	_progress.type_1 == "Swing")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.swing]);
		else if (	_progress.type_1 == "Hide")						True(ref _Tile.tiles[Id].interacts[_Tile.interact.hide]);

		else if (	_progress.type_1 == "Piano") {

			// Only Front, Right or Left are matched. Any other second cell leaves the piano flags
			// false.
			if(			_progress.type_2 == "Front")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.piano.front]);
			else if (	_progress.type_2 == "Right")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.piano.right]);
			else if (	_progress.type_2 == "Left")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.piano.left]);
		}
		else if (	_progress.type_1 == "Vibraphone")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.vibraphone]);
		else if (	_progress.type_1 == "Drum_Kit")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.drum_Kit]);
		else if (	_progress.type_1 == "Temple_Block") {

			if(			_progress.type_2 == "Right")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.temple_Block.right]);
			else if (	_progress.type_2 == "Left")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.temple_Block.left]);
		}
		else if (	_progress.type_1 == "Taiko")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.taiko]);
		else if (	_progress.type_1 == "Tourist_Train")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.tourist_Train]);

		else if (	_progress.type_1 == "Clock")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.clock]);
		else if (	_progress.type_1 == "Calendar")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.calendar]);
		else if (	_progress.type_1 == "Compass")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.compass]);
		else if (	_progress.type_1 == "Calculator")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.calculator]);

		else if (	_progress.type_1 == "Eye_Test_Paper")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.eye_Test_Paper]);
		else if (	_progress.type_1 == "Crocodile_Dentist")		True(ref _Tile.tiles[Id].interacts[_Tile.interact.crocodile_Dentist]);
		else if (	_progress.type_1 == "Penguin_Trap")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.penguin_Trap]);
		else if (	_progress.type_1 == "Connect_Four")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.connect_Four]);

		else if (	_progress.type_1 == "Menu_Dressing")			True(ref _Tile.tiles[Id].interacts[_Tile.interact.menu.dressing]);

		else if (	_progress.type_1 == "Message")					True(ref _Tile.tiles[Id].interacts[_Tile.interact.network.message]);
		else if (	_progress.type_1 == "Multiplayer")				True(ref _Tile.tiles[Id].interacts[_Tile.interact.network.multiplayer]);
		
		//Collide type.
		Set(ref _progress.collider_Type_1, db.db[Id][_column.collider_Type._1]);
		Set(ref _progress.collider_Type_2, db.db[Id][_column.collider_Type._2]);
		Set(ref _progress.collider_Type_3, db.db[Id][_column.collider_Type._3]);

		// No branch assigns collider_Type.empty and there is no fallback. An unknown or incomplete
		// path, such as Stair with an empty third cell, leaves tiles[Id].collider_Type unchanged.
		if (		_progress.collider_Type_1 == "Solid")							Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.solid);
		else if (	_progress.collider_Type_1 == "Platform")						Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.platform);

		else if (	_progress.collider_Type_1 == "Top_Platform") {

			if(			_progress.collider_Type_2 == "Single")						Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.top_Platform.single);
			else if (	_progress.collider_Type_2 == "Chain")						Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.top_Platform.chain);
		}
		else if (	_progress.collider_Type_1 == "Stair") {

			// Stair and Slope need all three cells: the direction in the second and Solid or
			// Platform in the third.
			if(			_progress.collider_Type_2 == "Left") {

				if(			_progress.collider_Type_3 == "Solid")					Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.stair.left.solid);
				else if (	_progress.collider_Type_3 == "Platform")				Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.stair.left.platform);
			}
			else if (	_progress.collider_Type_2 == "Right") {

				if(			_progress.collider_Type_3 == "Solid")					Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.stair.right.solid);
				else if (	_progress.collider_Type_3 == "Platform")				Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.stair.right.platform);
			}
		}
		else if (	_progress.collider_Type_1 == "Slope") {

			if(			_progress.collider_Type_2 == "Left") {

				if(			_progress.collider_Type_3 == "Solid")					Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.slope.left.solid);
				else if (	_progress.collider_Type_3 == "Platform")				Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.slope.left.platform);
			}
			else if (	_progress.collider_Type_2 == "Right") {

				if(			_progress.collider_Type_3 == "Solid")					Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.slope.right.solid);
				else if (	_progress.collider_Type_3 == "Platform")				Set(ref _Tile.tiles[Id].collider_Type, _Tile.collider_Type.slope.right.platform);
			}
		}

		//Toggle.
		int.TryParse(db.db[Id][_column.toggle.state.init], out _Tile.tiles[Id].toggle.state.init);
		// int.TryParse writes 0 when a cell is not a valid integer, so a blank init or max becomes
		// 0.
		int.TryParse(db.db[Id][_column.toggle.state.max], out _Tile.tiles[Id].toggle.state.max);

		// db.Bool_Set converts each flag cell. How it treats unknown text is decided inside db.
		db.Bool_Set(ref _Tile.tiles[Id].toggle.save, db.db[Id][_column.toggle.save]);
		db.Bool_Set(ref _Tile.tiles[Id].toggle.editor, db.db[Id][_column.toggle.editor]);

		db.Bool_Set(ref _Tile.tiles[Id].toggle.action.start, db.db[Id][_column.toggle.action.start]);
		db.Bool_Set(ref _Tile.tiles[Id].toggle.action.end, db.db[Id][_column.toggle.action.end]);

		db.Bool_Set(ref _Tile.tiles[Id].toggle.hit.slash, db.db[Id][_column.toggle.hit.slash]);

		// The send type falls back to _null, the first entry of the Toggle_ table.
		if (		db.db[Id][_column.toggle.send_Type] == "Switch")		Set(ref _Tile.tiles[Id].toggle.send_Type, _Tile.toggle.send_Type._switch);
		else if (	db.db[Id][_column.toggle.send_Type] == "On")			Set(ref _Tile.tiles[Id].toggle.send_Type, _Tile.toggle.send_Type.on);
		else if (	db.db[Id][_column.toggle.send_Type] == "Off")			Set(ref _Tile.tiles[Id].toggle.send_Type, _Tile.toggle.send_Type.off);
		else if (	db.db[Id][_column.toggle.send_Type] == "Add")			Set(ref _Tile.tiles[Id].toggle.send_Type, _Tile.toggle.send_Type.add);
		else if (	db.db[Id][_column.toggle.send_Type] == "Subtract")		Set(ref _Tile.tiles[Id].toggle.send_Type, _Tile.toggle.send_Type.subtract);
		else																Set(ref _Tile.tiles[Id].toggle.send_Type, _Tile.toggle.send_Type._null);

		// The receive flags are set independently, so one tile can have several of them true at
		// once.
		db.Bool_Set(ref _Tile.tiles[Id].toggle.receive._switch, db.db[Id][_column.toggle.receive._switch]);
		db.Bool_Set(ref _Tile.tiles[Id].toggle.receive.on, db.db[Id][_column.toggle.receive.on]);
		db.Bool_Set(ref _Tile.tiles[Id].toggle.receive.off, db.db[Id][_column.toggle.receive.off]);
		db.Bool_Set(ref _Tile.tiles[Id].toggle.receive.add, db.db[Id][_column.toggle.receive.add]);
		db.Bool_Set(ref _Tile.tiles[Id].toggle.receive.subtract, db.db[Id][_column.toggle.receive.subtract]);

		// Ids of tiles whose toggle is saved are appended to the shared _Tile.toggle.saves list.
		// They arrive in ascending id order because Progress visits rows in that order.
		if (_Tile.tiles[Id].toggle.save)	_Tile.toggle.saves.Add(Id);

		//Action interact.
		db.Bool_Set(ref _Tile.tiles[Id].action_Interact, db.db[Id][_column.action_Interact]);

		//Size.
		int.TryParse(db.db[Id][_column.size.width], out _Tile.tiles[Id].size.width);
		// Size and sprite size are integers and become 0 when a cell does not parse. Positions and
		// scales go through db.Float_Parse instead.
		int.TryParse(db.db[Id][_column.size.height], out _Tile.tiles[Id].size.height);

		//Position.
		db.Float_Parse(db.db[Id][_column.position.x], out _Tile.tiles[Id].sprite.position.x);
		// These columns fill sprite.position, which is separate from the slot position read
		// earlier.
		db.Float_Parse(db.db[Id][_column.position.y], out _Tile.tiles[Id].sprite.position.y);

		//Sprite size.
		int.TryParse(db.db[Id][_column.sprite.width], out _Tile.tiles[Id].sprite.size.width);
		int.TryParse(db.db[Id][_column.sprite.height], out _Tile.tiles[Id].sprite.size.height);

		//Scale.
		db.Float_Parse(db.db[Id][_column.scale.x], out _Tile.tiles[Id].sprite.scale.x);
		db.Float_Parse(db.db[Id][_column.scale.y], out _Tile.tiles[Id].sprite.scale.y);

		//Angle.
		int.TryParse(db.db[Id][_column.angle], out _Tile.tiles[Id].sprite.angle);

		//Color.
		db.Color_Set(ref _Tile.tiles[Id].sprite.color, db.db[Id][_column.color]);

		//Sprite type.
		if (db.db[Id][_column.sprite_Type] == "Filled")		Set(ref _Tile.tiles[Id].sprite.type, _Tile.sprite_Type.filled);
		else												Set(ref _Tile.tiles[Id].sprite.type, _Tile.sprite_Type.simple);

		//Light level.
		if (db.db[Id][_column.light_Level] != str_Underline)	int.TryParse(db.db[Id][_column.light_Level], out _Tile.tiles[Id].light_Level);

		//Break.
		db.Bool_Set(ref _Tile.tiles[Id]._break.is_Break, db.db[Id][_column._break.is_Break]);

		// Sized by _Tile._break.number and cleared, then indexed by the Break_ table entries. Each
		// break entry must therefore stay below number.
		_Tile.tiles[Id]._break.types = new bool[_Tile._break.number];

		Falses(ref _Tile.tiles[Id]._break.types);
			
		db.Bool_Set(ref _Tile.tiles[Id]._break.types[_Tile._break.press.up], db.db[Id][_column._break.type.press.up]);
		db.Bool_Set(ref _Tile.tiles[Id]._break.types[_Tile._break.press.down], db.db[Id][_column._break.type.press.down]);
		db.Bool_Set(ref _Tile.tiles[Id]._break.types[_Tile._break.hit.slash], db.db[Id][_column._break.type.hit.slash]);
		db.Bool_Set(ref _Tile.tiles[Id]._break.types[_Tile._break.hit.shoot], db.db[Id][_column._break.type.hit.shoot]);

		//Debris.
		if (db.db[Id][_column.debris.quantity] == "Small")		Set(ref _Tile.tiles[Id].debris.quantity, _Tile.debris.small);
		else if (db.db[Id][_column.debris.quantity] == "Middle")Set(ref _Tile.tiles[Id].debris.quantity, _Tile.debris.middle);
		else if (db.db[Id][_column.debris.quantity] == "Large")	Set(ref _Tile.tiles[Id].debris.quantity, _Tile.debris.large);

		// One Color is reused for all four debris colour cells and starts as _Palette.white. A
		// colour is appended only when db.Color_Set returns true, so a tile gets zero to four
		// debris colours, in cell order.
		Color	color = _Palette.white;

		if (db.Color_Set(ref color, db.db[Id][_column.debris._color._1]))	_Tile.tiles[Id].debris.colors.Add(color);
		if (db.Color_Set(ref color, db.db[Id][_column.debris._color._2]))	_Tile.tiles[Id].debris.colors.Add(color);
		if (db.Color_Set(ref color, db.db[Id][_column.debris._color._3]))	_Tile.tiles[Id].debris.colors.Add(color);
		if (db.Color_Set(ref color, db.db[Id][_column.debris._color._4]))	_Tile.tiles[Id].debris.colors.Add(color);
	}

	/// <summary>
	/// Stores, for each tile field, the index of the CSV column it is read from. Database_Column
	/// sets every value; the nested classes only group related columns.
	/// </summary>
	private class _Column {

		public int				slot_Type;

		public int				price;

		public int				data_Name;

		public int				altas;

		public int				sprite_Name;

		/// <summary>
		/// The seven name columns come first in the sequence, so their count shifts the position of
		/// every later column.
		/// </summary>
		public int[]			name = new int[7];
		public Slot				slot = new Slot();
		public int				type;
		public int				depth;
		public Interact			interact = new Interact();
		public Collider_Type	collider_Type = new Collider_Type();
		public Toggle			toggle = new Toggle();
		public int				action_Interact;
		public Size				size = new Size();
		public Position			position = new Position();
		public Sprite			sprite = new Sprite();
		public Scale			scale = new Scale();
		public int				angle;
		public int				color;
		public int				sprite_Type;
		public int				light_Level;
		public _Break			_break = new _Break();
		public Debris			debris = new Debris();

		/// <summary>
		/// Column indices for the slot position and scale, both read through db.Float_Parse.
		/// </summary>
		public class Slot {

			public Position		position = new Position();
			public int			scale;

			public class Position {

				public int			x;
				public int			y;
			}
		}

		public class Interact {

			public int				_1;
			public int				_2;
			public int				_3;
		}

		/// <summary>
		/// Three columns read as a path: the collider kind, then the direction or variant, then
		/// Solid or Platform.
		/// </summary>
		public class Collider_Type {

			public int				_1;
			public int				_2;
			public int				_3;
		}

		/// <summary>
		/// Columns for the toggle state range, its flags, the send type and the five receive flags.
		/// </summary>
		public class Toggle {

			public State	state = new State();
			public int		save;
			public int		editor;

			public Action	action = new Action();
			
			public Hit		hit = new Hit();

			public int		send_Type;

			public Receive	receive = new Receive();

			public class State {

				public int	init;
				public int	max;
			}

			public class Action {

				public int	start;
				public int	end;
			}

			public class Hit {

				public int	slash;
			}

			public class Receive {

				public int				_switch;
				public int				on;
				public int				off;
				public int				add;
				public int				subtract;
			}
		}

		public class Size {

			public int				width;
			public int				height;
		}

		public class Position {

			public int				x;
			public int				y;
		}

		public class Sprite {

			public int				width;
			public int				height;
		}

		public class Scale {

			public int				x;
			public int				y;
		}

		/// <summary>
		/// is_Break plus one flag column per break mode. Each mode's flag is stored in types at the
		/// index given by the Break_ table.
		/// </summary>
		public class _Break {

			public int				is_Break;

			public Type				type = new Type();

			public class Type {

				public Press	press = new Press();
				public Hit		hit = new Hit();

				public class Press {

					public int		up;
					public int		down;
				}

				public class Hit {

					public int		slash;
					public int		shoot;
				}
			}
		}

		/// <summary>
		/// One quantity column and up to four colour columns, each colour added only if it parses.
		/// </summary>
		public class Debris {

			public int				quantity;
			public _Color			_color = new _Color();

			public class _Color {

				public int				_1;
				public int				_2;
				public int				_3;
				public int				_4;
			}
		}
	}

	/// <summary>
	/// Scratch values for the row being converted. slot_Type starts at -1, so rows before the first
	/// marked row have no valid section index.
	/// </summary>
	private class _Progress {

		public int		slot_Type = -1;

		public string	type;

		public string	depth;

		public string	type_1;
		public string	type_2;
		public string	type_3;

		public string	collider_Type_1;
		public string	collider_Type_2;
		public string	collider_Type_3;

		public string	color;
	}
}
