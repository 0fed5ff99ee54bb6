/*
 * Builds the table of body outfits from a CSV sheet. It gives every body outfit a fixed sequential
 * ID, groups those IDs into common, male and female ranges, and works out which CSV column holds
 * each field. It then turns each sheet row into the `_Dressing.Types.Bodys` entry with the same
 * index. Init does the setup in a fixed order: IDs first, because their count sizes the `bodys`
 * and `_commons` arrays, then column positions, the file read and the start of progress tracking
 * on `db`. After that, Progress is called repeatedly and converts a batch of rows per call through
 * Progress_, which hands the arm and hand fields to Progress__Arm and Progress__Arm_. The nested
 * classes hold only column positions, while all decoded values go into the static `_Dressing`
 * members that other code looks up by the same IDs.
 */
using UnityEngine;

/// <summary>
/// Keeps no decoded data of its own. Its fields hold only the database link plus the column and
/// arm-depth index tables, and every result is written into static `_Dressing` members shared with
/// the rest of the program.
/// </summary>
public class Init__Db__Dressing__Body : MyBehaviour {

	/// <summary>
	/// Shared loader. It supplies the parsed table `db.db`, read as `[row][column]` with string
	/// cells, along with the path and headline used to read it, the batch progress counter, and the
	/// converters Enable_Set, Enable_Color_Set, Bool_Set, Color_Set and Price_Set. It must be
	/// assigned before Init, since Init reads `db._path` and `db._headline` straight away.
	/// </summary>
	public Init__Database db;
	/// <summary>
	/// Column position of every field in a row. Its ints are 0 and its layer and arm arrays are
	/// null until Column_ runs. Progress_ reads cells only through these positions, so it depends
	/// on Column_ having run first.
	/// </summary>
	Init__Db__Dressing__Body._Column _column = new Init__Db__Dressing__Body._Column();
	/// <summary>
	/// Tells which group index inside an arm column array is front and which is back. It is filled
	/// by Arm_Depth and kept apart from `_Image._depth`, which indexes the decoded arm arrays
	/// instead.
	/// </summary>
	Init__Db__Dressing__Body._Arm_Depth _arm_Depth = new Init__Db__Dressing__Body._Arm_Depth();



	/// <summary>
	/// Must run once before any call to Progress. Id_ comes first because it sets
	/// `_Dressing._id.numbers` for the body type and allocates `_commons`; the `bodys` allocation
	/// below uses that count.
	/// </summary>
	public void Init() {

		// Assigns every outfit ID and the common, male and female ranges, and leaves the total
		// body count in `_Dressing._id.numbers`.
		Id_();

		// Only fills `_arm_Depth`. Column_ does not read it, but Progress__Arm does when it picks
		// column groups.
		Arm_Depth();
		// Lays out the column positions. It reads `_Dressing._body.sprite.number` and
		// `_Image._depth.number` to size its arrays, so those counts must already hold their final
		// values, and it has to finish before Progress_ reads any cell.
		Column_();

		// Loads the body sheet into `db.db` using the body path and headline in the csv split
		// mode. From here on a row index is treated as a body ID, so the rows must follow the same
		// sequence as the Order calls in Id_, or each outfit would receive another outfit's data.
		_Database.Read( ref db.db, db._path.dressing.body, db._headline.dressing.body, _Database._split.csv );



// Data
		_Dressing.bodys = new _Dressing.Types.Bodys[ _Dressing._id.numbers[ _Dressing._type.body ] ];
		// Creates one fresh Bodys object per ID. Any field Progress_ leaves untouched therefore
		// keeps the constructor's value, never another row's data: an unknown sprite name, a
		// disabled layer's color, an unlisted idle. With the current ID list this array has 342
		// entries.
		for( int i = 0; i < _Dressing.bodys.Length; i ++ ) { _Dressing.bodys[ i ] = new _Dressing.Types.Bodys(); }



		// Passes the row count, 342 with the current list, to db's progress tracking. Progress
		// relies on `db.Progress__Check_Length` to stop once every row is converted.
		db.Progress__Start( _Dressing._id.numbers[ _Dressing._type.body ] );

	}
	/// <summary>
	/// Hands the running counter `i` to Order for each outfit. As the 0 and 1 noted in Arm_Depth
	/// show, each call moves `i` on by one and stores it in the named field, so IDs run 0, 1, 2 …
	/// in the written sequence. The same ID is the `bodys` index and the `db.db` row. Inserting,
	/// removing or moving a line therefore shifts every later ID and every range bound after it,
	/// and the CSV rows must be moved the same way.
	/// </summary>
	void Id_() {

		// Starts at -1 so the first Order yields ID 0.
		int i = -1;
// Common
		// Start-End
		// Cape-Overalls-Boots
		Order( ref i, ref _Dressing._id.body.common.worker.cape_Overalls_Boots.orange         ); Set( ref _Dressing.body_Slot_Types[ _Dressing.body_Slot_Type.common ].start, i );
		// The Set on the line above stores 0, the first common ID, as the start of the common
		// range. It must follow that Order, because before it `i` would still be -1.
		// Cape-Overalls-Boots hold IDs 0 to 5.
		Order( ref i, ref _Dressing._id.body.common.worker.cape_Overalls_Boots.red            );
		Order( ref i, ref _Dressing._id.body.common.worker.cape_Overalls_Boots.blue           );
		Order( ref i, ref _Dressing._id.body.common.worker.cape_Overalls_Boots.green          );
		Order( ref i, ref _Dressing._id.body.common.worker.cape_Overalls_Boots.brown          );
		Order( ref i, ref _Dressing._id.body.common.worker.cape_Overalls_Boots.pink           );
		// Overalls-Boots
		Order( ref i, ref _Dressing._id.body.common.worker.overalls_Boots.orange              );
		// Overalls-Boots run from ID 6, given on the line above, to 11.
		Order( ref i, ref _Dressing._id.body.common.worker.overalls_Boots.red                 );
		Order( ref i, ref _Dressing._id.body.common.worker.overalls_Boots.blue                );
		Order( ref i, ref _Dressing._id.body.common.worker.overalls_Boots.green               );
		Order( ref i, ref _Dressing._id.body.common.worker.overalls_Boots.brown               );
		Order( ref i, ref _Dressing._id.body.common.worker.overalls_Boots.pink                );
		// Overalls-Shirt_Long-Shoes
		Order( ref i, ref _Dressing._id.body.common.worker.overalls__Shirt_Long__Shoes.blue_B__Red__Brown_B );
		// The overalls, long shirt and shoes group spans IDs 12 to 15.
		Order( ref i, ref _Dressing._id.body.common.worker.overalls__Shirt_Long__Shoes.blue_B__Green_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.common.worker.overalls__Shirt_Long__Shoes.white__Red__Brown_B );
		Order( ref i, ref _Dressing._id.body.common.worker.overalls__Shirt_Long__Shoes.red__Orange_B__Brown_B );
		// Gown-Short
		Order( ref i, ref _Dressing._id.body.common.researcher.gown_Short.white__Blue_A__Blue_B__Black );
		// The short gowns span IDs 16 to 18.
		Order( ref i, ref _Dressing._id.body.common.researcher.gown_Short.white__Pink__Blue_B__Black );
		Order( ref i, ref _Dressing._id.body.common.researcher.gown_Short.white__Brown_B__Brown_B__Black );
		// Gown-Middle
		Order( ref i, ref _Dressing._id.body.common.researcher.gown_Middle.white__Red__Black__Black   );
		// The middle gowns span IDs 19 to 23.
		Order( ref i, ref _Dressing._id.body.common.researcher.gown_Middle.white__Green_A__Black__Black );
		Order( ref i, ref _Dressing._id.body.common.researcher.gown_Middle.white__Blue_A__Black__Black );
		Order( ref i, ref _Dressing._id.body.common.researcher.gown_Middle.white__Pink__Black__Black   );
		Order( ref i, ref _Dressing._id.body.common.researcher.gown_Middle.white__Brown_A__Black__Black );
		// Police-Man
		Order( ref i, ref _Dressing._id.body.common.police.man.blue_B__Blue_B__Blue_B__Grey__Blue_B__Black );
		// The police man outfits take IDs 24 to 26, and the police woman group below takes 27 to
		// 29.
		Order( ref i, ref _Dressing._id.body.common.police.man.green_A__Green_A__Green_A__Grey__Green_B__Black );
		Order( ref i, ref _Dressing._id.body.common.police.man.black__Grey__Grey__Grey__Black__Black );
		// Police-Woman
		Order( ref i, ref _Dressing._id.body.common.police.woman.blue_B__Blue_B__Blue_B__Grey__Blue_B__Black );
		Order( ref i, ref _Dressing._id.body.common.police.woman.black__Grey__Grey__Grey__Black__Black );
		Order( ref i, ref _Dressing._id.body.common.police.woman.pink_B__Pink_B__Pink_B__Grey__Pink_B__Black );
		// Fireman
		Order( ref i, ref _Dressing._id.body.common.fireman.red__Black__Black );
		// The fireman outfits take IDs 30 to 37.
		Order( ref i, ref _Dressing._id.body.common.fireman.orange_A__Black__Red );
		Order( ref i, ref _Dressing._id.body.common.fireman.orange_B__Black__Red );
		Order( ref i, ref _Dressing._id.body.common.fireman.blue_B__Black__Red );
		Order( ref i, ref _Dressing._id.body.common.fireman.brown_B__Black__Red );
		Order( ref i, ref _Dressing._id.body.common.fireman.grey__Black__Red );
		Order( ref i, ref _Dressing._id.body.common.fireman.black__Yellow__Red );
		Order( ref i, ref _Dressing._id.body.common.fireman.pink_A__Black__Red );
		// Chef
		Order( ref i, ref _Dressing._id.body.common.chef.apron_Short_Shirt_Long_Shoes.white__Red__Red__Black );
		// The chef outfits take IDs 38 and 39.
		Order( ref i, ref _Dressing._id.body.common.chef.apron_Short_Shirt_Long_Shoes.white__Blue__Blue__Black );
		// Motorcycle-Riding
		Order( ref i, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt_Boots.red__Red__Black__Red__Black );
		// The motorcycle outfits take IDs 40 to 46. Western, medieval and the Chinese farmer
		// follow as single entries at 47, 48 and 49.
		Order( ref i, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt_Boots.orange_B__Orange_B__Black__Orange_B__Black );
		Order( ref i, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt_Boots.green_A__Green_A__Black__Green_A__Black );
		Order( ref i, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt_Boots.greenblue__Greenblue__Black__Greenblue__Black );
		Order( ref i, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt_Boots.blue_B__Blue_B__Black__Blue_B__Black );
		Order( ref i, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt_Boots.purple_B__Purple_B__Black__Purple_B__Black );
		Order( ref i, ref _Dressing._id.body.common.motorcycle.jacket_Cover_Belt_Boots.pink_B__Pink_B__Black__Pink_B__Black );
		// Western
		Order( ref i, ref _Dressing._id.body.common.western.neckerchief_Coat_Cover_Shirt_Trousers.red__Brown_B__Brown_B__Blue_B__Brown_B );
		// Medieval
		Order( ref i, ref _Dressing._id.body.common.medieval.jacket_Cover_Shirt_Belt_Buckle_Boots.grey__Grey__Brown_B__Yellow_4__Brown_B );
		// Chinese Farmer
		Order( ref i, ref _Dressing._id.body.common.chinese.farmer.waistcoat_Trousers_Barefoot.Black__Brown_B );
		// Japanese_Traditional
		Order( ref i, ref _Dressing._id.body.common.japanese.ninja.blue_B__blue_B );
		// The ninja outfits hold IDs 50 to 52, and the samurai outfit holds 53.
		Order( ref i, ref _Dressing._id.body.common.japanese.ninja.red__Red );
		Order( ref i, ref _Dressing._id.body.common.japanese.ninja.black__Black );
		Order( ref i, ref _Dressing._id.body.common.japanese.samurai.overalls_Shirt_Long_Cover_Boots.brown_A__Red__Red );
		// Primeval
		Order( ref i, ref _Dressing._id.body.common.primeval.leaf );
		// Leaf is ID 54, and the hide colors run from 55 to 61.
		Order( ref i, ref _Dressing._id.body.common.primeval.hide.orange );
		Order( ref i, ref _Dressing._id.body.common.primeval.hide.brown_B );
		Order( ref i, ref _Dressing._id.body.common.primeval.hide.yellow );
		Order( ref i, ref _Dressing._id.body.common.primeval.hide.green_A );
		Order( ref i, ref _Dressing._id.body.common.primeval.hide.greenblue );
		Order( ref i, ref _Dressing._id.body.common.primeval.hide.purple_B );
		Order( ref i, ref _Dressing._id.body.common.primeval.hide.pink_A );
		// Future
		Order( ref i, ref _Dressing._id.body.common.future.red );
		// The future outfits take IDs 62 to 66.
		Order( ref i, ref _Dressing._id.body.common.future.yellow );
		Order( ref i, ref _Dressing._id.body.common.future.green_Light );
		Order( ref i, ref _Dressing._id.body.common.future.blue_Light );
		Order( ref i, ref _Dressing._id.body.common.future.pink_B );
		// Nude
		Order( ref i, ref _Dressing._id.body.common.nude.standard );
		// The nude variants take IDs 67 to 70, followed by alien at 71 and skeleton at 72.
		Order( ref i, ref _Dressing._id.body.common.nude.droop.standard );
		Order( ref i, ref _Dressing._id.body.common.nude.droop.close );
		Order( ref i, ref _Dressing._id.body.common.nude.slim );
		// Alien
		Order( ref i, ref _Dressing._id.body.common.alien.innocent );
		//Skeleton
		Order( ref i, ref _Dressing._id.body.common.skeleton );
		// Closes the common range at 72, the skeleton's ID, so common covers 0 to 72 inclusive, 73
		// outfits. The counter just continues, so the male range begins at 73.
		Set( ref _Dressing.body_Slot_Types[ _Dressing.body_Slot_Type.common ].end, i );
// Male
		// Start-End
		// Casual----------------------------------------//
		// Common-Shirt_Short-Trousers
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.red__Red__Brown_B         ); Set( ref _Dressing.body_Slot_Types[ _Dressing.body_Slot_Type.male ].start, i );
		// The Set on the line above makes 73, the first male ID, the male start. The casual short
		// shirts with trousers run from 73 to 99.
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.red__Blue__Brown_B        );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.red__Blue__Grey           );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.orange__Orange__Brown_B   );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.orange__Blue__Brown_B     );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.orange__Brown_B__Brown_B  );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.yellow__Orange__Brown_B   );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.yellow__Blue__Brown_B     );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.green_A__Green_A__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.green_A__Blue__Brown_B    );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.green_B__Green_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.green_B__Blue__Brown_B    );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.greenblue__Greenblue__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.greenblue__Blue__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.greenblue_Light__Blue__Black );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.blue__Blue__Brown_B      );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.blue__Red__Brown_B       );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.purple__Purple__Brown_B  );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.purple__Blue__Brown_B    );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.purple__Red__Brown_B     );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.brown_A__brown_A__Black  );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.brown_A__brown_B__Black  );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.brown_B__Black__Brown_B  );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.brown_B__Blue__Brown_B   );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.black__Brown_A__Black    );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.black__Brown_B__Black    );
		Order( ref i, ref _Dressing._id.body.male.casual.common.shirt._short.trousers.black__Blue__Brown_B     );
		// Common-Poloneck_Shirt-Trousers
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.red__White__Blue_B__Black );
		// The casual poloneck jacket outfits span IDs 100 to 111.
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.red__Orange_B__Black__Orange_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.blue_B__White__Blue_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.blue_B__White__Blue_B__Black );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.brown_B__White__Blue_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.brown_B__Orange_B__Blue_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.brown_B__Orange_A__Blue_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.black__White__Blue_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.black__Orange_B__Blue_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.black__Red__Blue_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.black__White__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.casual.common.jacket.poloneck.shirt.trousers.black__Red__Black__Black );
		// Old
		Order( ref i, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.orange_B__Blue_B__Brown_B );
		// The old-style waistcoat outfits take IDs 112 to 119.
		Order( ref i, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.orange_B__Brown_B__Black );
		Order( ref i, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.brown_B__Brown_A__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.grey__Grey__Black );
		Order( ref i, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.black__Red__Black  );
		Order( ref i, ref _Dressing._id.body.male.casual.old.waistcoat.trousers.black__Brown_B__Black );
		Order( ref i, ref _Dressing._id.body.male.casual.old.waistcoat.shirt._long.trousers.orange_B__Orange_A__Blue_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.casual.old.waistcoat.shirt._long.trousers.grey__Black__Brown_B__Black );
		// Children-Waistcoat_Shorts
		Order( ref i, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.orange_B__Orange_A__Orange_B );
		// The children's waistcoat-and-shorts outfits take IDs 120 to 125.
		Order( ref i, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.red__Red__Red );
		Order( ref i, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.green_B__Green_B__Green_B );
		Order( ref i, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.blue__Blue__Blue );
		Order( ref i, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.purple_B__Purple_B__Purple_B );
		Order( ref i, ref _Dressing._id.body.male.casual.children.waistcoat.shorts.pink__Pink__Pink );
		// Sport-----------------------------------------//
		// Jacket_Poloneck----------------------------------------//
		// Jacket(Cover-Collar)_Waistcoat_Shirt-Trousers
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.cover.collar.waistcoat.shirt.trousers.White__Blue_A__Grey__Blue_B__Blue_B__White );
		// The sport jackets with cover, collar and waistcoat take IDs 126 to 128.
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.cover.collar.waistcoat.shirt.trousers.White__Red__Grey__Red__Red__White );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.cover.collar.waistcoat.shirt.trousers.White__Pink__Grey__Pink__Pink__White );
		// Jacket(Poloneck-Pocket)_Shirt-Shorts
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Red__White__Black__Red );
		// The sport jackets with pockets and shorts take IDs 129 to 139.
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.yellow__Orange_A__Yellow__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.yellow__Orange_B__Yellow__Black__Orange_B );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Green_A__White__Black__Green_A );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.yellow__Green_B__Yellow__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Blue_B__White__Black__Blue_B );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Purple_B__White__Black__Purple_B );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Pink_A__White__Black__Pink_A );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.white__Brown_B__White__Black__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.red__Black__Red__Black__Red );
		Order( ref i, ref _Dressing._id.body.male.sport.jacket.poloneck.pocket.shirt.shorts.red__White__Red__Black__Red );
		// Business-------------------------------------//
		// Jacket-Standard
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.white__Red__Black__Black );
		// The business standard jackets take IDs 140 to 149, and the poloneck jackets below take
		// 150 and 151.
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.white__Blue_A__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.white__Purple__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.blue_A__Red__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.greenblue__Red__Black__Greenblue );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.purple_B__Red__Black__Purple_B );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.shirt.trousers.black__Red__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.collar.waistcoat.trousers.black__Green_B__Green_B__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.collar.waistcoat.trousers.black__Blue_B__Blue_B__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.standard.collar.waistcoat.trousers.black__Purple_B__Purple_B__Black__Black );
		// Jacket-Poloneck
		Order( ref i, ref _Dressing._id.body.male.business.jacket.poloneck.shirt.trousers.black__Red__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.jacket.poloneck.shirt.trousers.black__Black__Black__Black );
		// Shirt-Poloneck
		Order( ref i, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Red__Black__Black );
		// The poloneck shirts with lower tie take IDs 152 to 158, and the waistcoat outfit below
		// takes 159.
		Order( ref i, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Orange_B__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Yellow__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Green_A__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Blue_A__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Purple__Black__Black );
		Order( ref i, ref _Dressing._id.body.male.business.shirt.poloneck.tie_Lower.trousers.black__Pink__Black__Black );
		// Waistcoat_Shirt-Long
		Order( ref i, ref _Dressing._id.body.male.business.waistcoat.shirt_Long.trousers.white__Black__Black__Black );
		// Swim
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.red      );
		// The swim trunks take IDs 160 to 172.
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.orange_A );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.orange_B );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.yellow   );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.green_A  );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.green_B  );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.greenblue );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.blue_A   );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.blue_B   );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.purple   );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.pink     );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.white    );
		Order( ref i, ref _Dressing._id.body.male.swim.trunks.black    );
		// Chinese Farmer
		Order( ref i, ref _Dressing._id.body.male.chinese.shirt._long.poloneck.trousers.black__Black__Black );
		// Chinese Shaolin
		Order( ref i, ref _Dressing._id.body.male.chinese.coat.poloneck.shirt.trousers.white__Red__Red__Black__Black );
		// Chinese Kongfu
		Order( ref i, ref _Dressing._id.body.male.chinese.coat._long.shirt_Bikini.trousers.blue_A__White__Grey__Black__Black );
		// The Chinese farmer, shaolin and kongfu entries hold IDs 173 to 176, and this line is
		// 176.
		Order( ref i, ref _Dressing._id.body.male.chinese.scarf_Shirt_Cover_Robe.red__Black__Black );
		// Japanese_Traditional
		Order( ref i, ref _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.red__Black__Brown_B );
		// The Japanese outfits take IDs 177 to 185.
		Order( ref i, ref _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.blue_A__Black__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.blue_B__Black__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.japanese.coat_Cover_Belt_Shorts.black__Red__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.red__Black__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.blue_A__Black__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.blue_B__Black__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.black__Red__Brown_B );
		Order( ref i, ref _Dressing._id.body.male.japanese.robe_Cover_Belt_Dress_Middle.black__Brown_A__Brown_B );
		// Closes the male range at 185. The count step at the end of Id_ then gives 185 - 73 + 1 =
		// 113 male outfits.
		Set( ref _Dressing.body_Slot_Types[ _Dressing.body_Slot_Type.male ].end, i );
// Female
		// Start-End
		// Casual----------------------------------------//
		// Dress_Short
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.red__Red                   ); Set( ref _Dressing.body_Slot_Types[ _Dressing.body_Slot_Type.female ].start, i );
		// The Set on the line above makes 186 the female start. The short dresses with shoes take
		// IDs 186 to 195.
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.red__Blue_B                );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.red__Black                 );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.blue_A__blue_A             );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.blue_A__Black              );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.blue_B__Blue_B             );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.green_A__Green_A           );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.greenblue__Greenblue           );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.purple_B__Purple_B         );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shoes.pink_B__Pink_B             );
		// The short dresses with collar and lower bowtie take IDs 196 to 205.
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.red__White__Red__Red__Red );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.orange_A__White__Orange_A__Orange_A__Orange_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.orange_B__White__Orange_B__Orange_B__Orange_B );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.green_A__White__Green_A__Green_A__Green_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.blue_A__White__Blue_A__Blue_A__Blue_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.purple_B__White__Purple_B__Purple_B__Purple_B );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.pink_A__White__Pink_A__Pink_A__Pink_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.brown_B__White__Brown_B__Brown_B__Brown_B );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.grey__White__Grey__Grey__Grey );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._short.shirt.middle.collar.bowtie_Lower.black__White__Black__Grey__Black );
		// Dress_Long
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.red__Pink );
		// The long dresses with the thin side-rope belt take IDs 206 to 220.
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.orange_A__Orange_B );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.orange_B__Orange_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.yellow__Green_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.green_A__Yellow );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.green_B__Green_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.greenblue__Blue_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.blue_A__Greenblue );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.blue_B__Blue_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.purple__Pink );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.pink__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.brown_A__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.brown_B__Orange_B );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.grey__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.thin_Rope_Side.black__White );
		// The long dresses with standard belt and short shirt take IDs 221 to 235.
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.red__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.orange_A__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.orange_B__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.yellow__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.green_A__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.green_B__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.greenblue__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.blue_A__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.blue_B__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.purple__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.pink__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.brown_A__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.brown_B__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.grey__White );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.belt.standard.shirt._short.black__White );
		// The long dresses with coat take IDs 236 to 239.
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.coat.pink__Pink );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.coat.blue_B__Blue_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.coat.green_A__green_A );
		Order( ref i, ref _Dressing._id.body.female.casual.dress._long.coat.purple_B__purple_B );
		// Shirt_Short_Skirt
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.shorts.red__Pink__Brown_A );
		// The short shirts with shorts take IDs 240 to 246.
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.shorts.orange_A__Green_A__Red );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.shorts.green_A__Green_B__Yellow );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.shorts.blue_A__Blue_B__Pink );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.shorts.purple__Pink__Red );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.shorts.pink__Pink__Brown_B );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.shorts.pink__Blue__Brown_B );
		// The short shirts with collar and trousers take IDs 247 to 253.
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.red__White__Brown_A__White );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.orange_A__White__Brown_A__Brown_B );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.orange_B__White__Brown_A__Orange_A );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.green_A__White__Brown_B__Yellow );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.blue_A__White__Brown_A__White );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.purple_B__White__Brown_A__Brown_B );
		Order( ref i, ref _Dressing._id.body.female.casual.shirt._short.collar.trousers.pink__White__Brown_A__White );
		// This outfit is ID 254, and the two skirt-and-jacket outfits below are 255 and 256.
		Order( ref i, ref _Dressing._id.body.female.casual.shirt_Cover__Collar__Skirt.white__Grey__White__Pink__Black );
		Order( ref i, ref _Dressing._id.body.female.casual.skirt.jacket.standard.cover.shirt.low.pink__Pink__Black__Pink );
		Order( ref i, ref _Dressing._id.body.female.casual.skirt.jacket.standard.cover.shirt.low.blue_B__Blue_B__Black__Blue_B );
		// Jacket_Shirt
		Order( ref i, ref _Dressing._id.body.female.casual.jacket.shirt.boots.purple_B__Purple_B__Black__Brown_B );
		// Sport--------------------------------------//
		// Coat_Poloneck
		Order( ref i, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.red__Red__Black__Brown_A__White );
		// The sport coats take IDs 258 to 262, after the jacket-and-shirt outfit at 257.
		Order( ref i, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.orange_B__Yellow__Black__Brown_A__Orange_A );
		Order( ref i, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.green_A__Green_A__Black__Brown_A__Orange_A );
		Order( ref i, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.blue_A__Blue_A__Black__Brown_A__White );
		Order( ref i, ref _Dressing._id.body.female.sport.coat.poloneck.shirt.trousers.pink_A__Pink_A__Black__Brown_A__Yellow );
		// Business-----------------------------------//
		// Jacket
		Order( ref i, ref _Dressing._id.body.female.business.jacket.standard.shirt.trousers.black__White__Black__Black );
		// The business jackets take IDs 263 and 264, and the school coat below takes 265.
		Order( ref i, ref _Dressing._id.body.female.business.jacket.standard.shirt.trousers.black__Black__Black__Black );
		// School--------------------------------------//
		// Coat_Shirt-Collar_Skirt
		Order( ref i, ref _Dressing._id.body.female.school.coat.shirt.collar.skirt.blue_B__White__Red__Grey__Black );
		// Shirt-Tie
		Order( ref i, ref _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Red__White__Red__Black__Brown_A );
		// The school shirt-and-tie outfits take IDs 266 to 269.
		Order( ref i, ref _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Green_B__White__Green_B__Black__Brown_A );
		Order( ref i, ref _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Blue_B__White__Blue_B__Black__Brown_A );
		Order( ref i, ref _Dressing._id.body.female.school.shirt._long.collar.tie_Upper.trousers.black__Purple__White__Purple__Black__Brown_A );
		// Swim-------------------------------------------//
		// Standard
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.red );
		// The standard swimsuits take IDs 270 to 282.
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.orange_A );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.orange_B );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.yellow );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.green_A );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.green_B );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.greenblue );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.blue_A );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.blue_B );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.purple );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.pink );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.white );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.standard.black );
		// Bikini Lower
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.red );
		// The lower swimsuits take IDs 283 to 295.
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.orange_A );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.orange_B );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.yellow );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.green_A );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.green_B );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.greenblue );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.blue_A );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.blue_B );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.purple );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.pink );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.white );
		Order( ref i, ref _Dressing._id.body.female.swim.suit.lower.black );
		// Bikini Bikini
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.red );
		// The bikinis take IDs 296 to 308.
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.orange_A );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.orange_B );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.yellow );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.green_A );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.green_B );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.greenblue );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.blue_A );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.blue_B );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.purple );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.pink );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.white );
		Order( ref i, ref _Dressing._id.body.female.swim.bikini.black );
		// Japanese_Traditional
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.pink_A.pink_B );
		// The kimono outfits, one per color pair, take IDs 309 to 341.
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.red.orange_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.red.pink_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.orange_A.orange_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.orange_B.red );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.orange_B.purple_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.green_A.red );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.green_A.orange_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.green_A.yellow );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.green_A.pink_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.red );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.orange_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.yellow );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.blue_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.blue_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.greenblue.pink_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.red );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.orange_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.yellow );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.blue_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.blue_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.purple_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.blue_A.pink_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.purple_B.purple_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.purple_B.pink_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.red );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.orange_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.orange_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.green_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.blue_A );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.blue_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.purple_B );
		Order( ref i, ref _Dressing._id.body.female.japanese.robe_Kimono_Belt_Bowknot_Long.white.pink_A );
		// Closes the female range at 341, the last body ID, which makes 341 - 186 + 1 = 156 female
		// outfits.
		Set( ref _Dressing.body_Slot_Types[ _Dressing.body_Slot_Type.female ].end, i );
// Common
		Order( ref i, ref _Dressing._id.numbers[ _Dressing._type.body ] );
		// The Order above gave `numbers[body]` the index after the last female ID, 342, which is
		// the body count. `i` holds the same value, so `_commons` gets one slot per ID. The loop
		// below derives each slot type's count as end - start + 1, giving 73, 113 and 156. It must
		// stay after every start and end has been set.
		_Dressing._commons[ _Dressing._type.body ] = new _Dressing._Common[ i ];

// Bind
		// Body
		for( int j = 0; j < _Dressing.body_Slot_Types.Length; j ++ ) { _Dressing.body_Slot_Types[ j ].number = _Dressing.body_Slot_Types[ j ].end - _Dressing.body_Slot_Types[ j ].start + 1; } // Tips : Please put it to the last line.

	}
	/// <summary>
	/// Fixes which of the column groups per arm part is front and which is back. The first group
	/// that Column_ lays out, index 0, is front, and the second, index 1, is back.
	/// </summary>
	void Arm_Depth() {

		int i = -1;
		Order( ref i, ref _arm_Depth.front ); // 0
		Order( ref i, ref _arm_Depth.back  ); // 1

	}
	/// <summary>
	/// Gives every field its column position in a CSV row, using the same kind of running counter
	/// as Id_. The sequence of Order calls must match the sheet's column sequence exactly. Adding a
	/// column means inserting its Order at the matching place, and every position after it then
	/// shifts by one. The layer and arm arrays inside `_column` are also allocated here.
	/// </summary>
	void Column_() {

		// Starts at -1 so the first column handed out is 0.
		int i = -1;
// Name
		Orders( ref i, ref _column.name.types   );
		// The name columns come first, as the arrays declared in `_Column.Name` with four type and
		// six color entries. They take their positions ahead of price, so price and everything
		// after it sit behind them.
		Orders( ref i, ref _column.name._colors );
// Price
		Order( ref i, ref _column.price );
// Data Name
		Order( ref i, ref _column.data_Name );
// Neck
		Order( ref i, ref _column.neck.color_.enable );
		// The neck's color pair, a flag column followed by a value column. Progress_ reads both
		// together through Enable_Color_Set.
		Order( ref i, ref _column.neck.color_.value  );
// Body
		Order( ref i, ref _column.body.idle );
		// Body
		_column.body.uppers = new Init__Db__Dressing__Body._Body[ _Dressing._body.sprite.number.upper ];
		// Each upper layer, up to `_Dressing._body.sprite.number.upper` of them, takes three
		// consecutive columns: sprite name, color flag and color value. For example, if the first
		// layer's sprite is at column 20, its flag is at 21, its value at 22, and the next layer's
		// sprite at 23. Each `_Body` is created at the start of its loop pass, because the Order
		// calls write into its fields.
		for( int j = 0; j < _column.body.uppers.Length; j ++ ) { _column.body.uppers[ j ] = new Init__Db__Dressing__Body._Body();
		Order( ref i, ref _column.body.uppers[ j ].sprite ); 
		Order( ref i, ref _column.body.uppers[ j ].color_.enable );
		Order( ref i, ref _column.body.uppers[ j ].color_.value  ); }
		// The lower layers repeat the three-column pattern and start right after the last upper
		// layer's value column.
		_column.body.lowers = new Init__Db__Dressing__Body._Body[ _Dressing._body.sprite.number.lower ];
		for( int j = 0; j < _column.body.lowers.Length; j ++ ) { _column.body.lowers[ j ] = new Init__Db__Dressing__Body._Body();
		Order( ref i, ref _column.body.lowers[ j ].sprite ); 
		Order( ref i, ref _column.body.lowers[ j ].color_.enable );
		Order( ref i, ref _column.body.lowers[ j ].color_.value  ); }
		// The back layer is the single `_Body` that comes with `_Column.Body`, so it needs no
		// allocation and simply takes the next three columns.
		Order( ref i, ref _column.body.back.sprite ); 
		Order( ref i, ref _column.body.back.color_.enable );
		Order( ref i, ref _column.body.back.color_.value  );
// Arm
		// Right
		_column.arm_Right.uppers = new Init__Db__Dressing__Body._Arm_[ _Image._depth.number ];
		// All four arm arrays are sized by `_Image._depth.number`, the depth count the decoded
		// arms use as well. Progress__Arm picks entries from them through `_arm_Depth.front` and
		// `back`.
		_column.arm_Right.lowers = new Init__Db__Dressing__Body._Arm_[ _Image._depth.number ];
		_column.arm_Left.uppers = new Init__Db__Dressing__Body._Arm_[ _Image._depth.number ];
		_column.arm_Left.lowers = new Init__Db__Dressing__Body._Arm_[ _Image._depth.number ];
		// One loop fills the entries of all four arrays, relying on their equal length. Allocation
		// doesn't set positions; only the Order calls below do.
		for( int j = 0; j < _column.arm_Right.uppers.Length; j ++ ) { _column.arm_Right.uppers[ j ] = new Init__Db__Dressing__Body._Arm_();
		_column.arm_Right.lowers[ j ] = new Init__Db__Dressing__Body._Arm_();
		_column.arm_Left .uppers[ j ] = new Init__Db__Dressing__Body._Arm_();
		_column.arm_Left .lowers[ j ] = new Init__Db__Dressing__Body._Arm_(); }
		// The right arm's upper groups come first, one three-column group per depth: enable, color
		// flag, color value. Group 0 is therefore front and group 1 back, as `_arm_Depth` records.
		for( int j = 0; j < _column.arm_Right.uppers.Length; j ++ ) { 
		Order( ref i, ref _column.arm_Right.uppers[ j ].enable ); 
		Order( ref i, ref _column.arm_Right.uppers[ j ].color_.enable );
		Order( ref i, ref _column.arm_Right.uppers[ j ].color_.value  ); }
		// The right arm's lower groups follow right after the upper ones, with the same three
		// columns each.
		for( int j = 0; j < _column.arm_Right.lowers.Length; j ++ ) { 
		Order( ref i, ref _column.arm_Right.lowers[ j ].enable ); 
		Order( ref i, ref _column.arm_Right.lowers[ j ].color_.enable );
		Order( ref i, ref _column.arm_Right.lowers[ j ].color_.value  ); }
		// The sleeve is one more three-column group, placed after both arm arrays.
		Order( ref i, ref _column.arm_Right.sleeve.enable ); 
		Order( ref i, ref _column.arm_Right.sleeve.color_.enable );
		Order( ref i, ref _column.arm_Right.sleeve.color_.value  );
		// The right hand takes five columns: sprite, then the skin flag and value, then the clothe
		// flag and value. Progress__Arm receives the skin pair as its Back arguments and the
		// clothe pair as its Front ones.
		Order( ref i, ref _column.hand_Right.sprite ); 
		Order( ref i, ref _column.hand_Right.skin.color_.enable );
		Order( ref i, ref _column.hand_Right.skin.color_.value  );
		Order( ref i, ref _column.hand_Right.clothe.color_.enable );
		Order( ref i, ref _column.hand_Right.clothe.color_.value  );
		// Left
		for( int j = 0; j < _column.arm_Left.uppers.Length; j ++ ) { 
		// The left side repeats the right side's layout exactly, starting after the right hand's
		// last column. Both halves must change together with the sheet.
		Order( ref i, ref _column.arm_Left.uppers[ j ].enable ); 
		Order( ref i, ref _column.arm_Left.uppers[ j ].color_.enable );
		Order( ref i, ref _column.arm_Left.uppers[ j ].color_.value  ); }
		for( int j = 0; j < _column.arm_Left.lowers.Length; j ++ ) { 
		Order( ref i, ref _column.arm_Left.lowers[ j ].enable ); 
		Order( ref i, ref _column.arm_Left.lowers[ j ].color_.enable );
		Order( ref i, ref _column.arm_Left.lowers[ j ].color_.value  ); }
		Order( ref i, ref _column.arm_Left.sleeve.enable ); 
		Order( ref i, ref _column.arm_Left.sleeve.color_.enable );
		Order( ref i, ref _column.arm_Left.sleeve.color_.value  ); 
		Order( ref i, ref _column.hand_Left.sprite ); 
		Order( ref i, ref _column.hand_Left.skin.color_.enable );
		Order( ref i, ref _column.hand_Left.skin.color_.value  ); 
		Order( ref i, ref _column.hand_Left.clothe.color_.enable );
		Order( ref i, ref _column.hand_Left.clothe.color_.value  ); 
// Leg
		// Leg_
		Order( ref i, ref _column.leg.sprite ); 
		// Leg
		Order( ref i, ref _column.leg.right.upper.color_.enable );
		// The leg sprite column above is shared by both legs. After it come enable/value pairs for
		// right upper, right lower, left upper and left lower, eight columns in all.
		Order( ref i, ref _column.leg.right.upper.color_.value  ); 
		Order( ref i, ref _column.leg.right.lower.color_.enable ); 
		Order( ref i, ref _column.leg.right.lower.color_.value  ); 
		Order( ref i, ref _column.leg.left.upper.color_.enable );
		Order( ref i, ref _column.leg.left.upper.color_.value  ); 
		Order( ref i, ref _column.leg.left.lower.color_.enable ); 
		Order( ref i, ref _column.leg.left.lower.color_.value  ); 
// Foot
		Order( ref i, ref _column.foot.sprite ); 
		// The foot takes a sprite column, then an enable flag, then two color columns, standard
		// and motion. Progress_ reads the two colors only when the flag is on.
		Order( ref i, ref _column.foot._color.enable   );
		Order( ref i, ref _column.foot._color.standard );
		Order( ref i, ref _column.foot._color.motion   );

	}
	/// <summary>
	/// Converts the next batch of up to `db._progress.per_Frame` rows, starting at `db.progress`,
	/// and returns early once `db.Progress__Check_Length` reports true. It only reads `db.progress`
	/// and never advances it, so moving the counter on between calls is left to db. Init must have
	/// run first.
	/// </summary>
	public void Progress() {

		// Exclusive end of the batch. With progress 100 and per_Frame 20, rows 100 to 119 are
		// handled, unless the length check stops the loop sooner.
		int length = db.progress + db._progress.per_Frame;
		for( int i = db.progress; i < length; i ++ ) {

			// Each row index is used directly as the body ID, so row 5 fills `bodys[5]`.
			Progress_( i );

			// Checked after each row, so a true result still lets the current row finish
			// converting before the call ends.
			if( db.Progress__Check_Length() ) { return; }

		}

	}
	/// <summary>
	/// Decodes row Id of `db.db` into `_Dressing.bodys[Id]`, the object created in Init: name and
	/// price, neck, body layers, arms and hands, legs and feet. Cells are compared as exact,
	/// case-sensitive strings, so a name outside the listed ones leaves that field as the fresh
	/// object had it.
	/// </summary>
	void Progress_( int Id ) {

// Data
		Set( ref _Dressing.bodys[ Id ]._common.data_Name, db.db[ Id ][ _column.data_Name ] );
		// The data name cell is copied as text on the line above, and the price cell is converted
		// here by `db.Price_Set`. The common block is stored in `_commons[body][Id]` only after
		// both are set, so that entry already carries them.
		db.Price_Set( db.db[ Id ][ _column.price ], ref _Dressing.bodys[ Id ]._common.price );

		// Set
		_Dressing._commons[ _Dressing._type.body ][ Id ] = _Dressing.bodys[ Id ]._common;

		// Neck
		db.Enable_Color_Set( ref _Dressing.bodys[ Id ].neck.is_Color, ref _Dressing.bodys[ Id ].neck._color, Id, _column.neck.color_.enable, _column.neck.color_.value );
		// Enable_Color_Set has just filled `is_Color` from the neck's flag cell. With the flag off
		// the neck uses the skin sprite, and with it on the white sprite. The color value read
		// alongside the flag stays in `_color`.
		if( ! _Dressing.bodys[ Id ].neck.is_Color ) { Set( ref _Dressing.bodys[ Id ].neck.sprite, _Image.neck_Sprite.id.skin  ); }
		else      							        { Set( ref _Dressing.bodys[ Id ].neck.sprite, _Image.neck_Sprite.id.white ); }

		// Body
		if     ( db.db[ Id ][ _column.body.idle ] == "Standard"       ) { Set( ref _Dressing.bodys[ Id ].body.idle,          _Dressing._body.idle.standard          ); }
		else if( db.db[ Id ][ _column.body.idle ] == "Droop_Standard" ) { Set( ref _Dressing.bodys[ Id ].body.idle, _Dressing._body.idle.droop .standard          ); }
		else if( db.db[ Id ][ _column.body.idle ] == "Droop_Close"    ) { Set( ref _Dressing.bodys[ Id ].body.idle, _Dressing._body.idle.droop .close             ); }
		else if( db.db[ Id ][ _column.body.idle ] == "Pocket"         ) { Set( ref _Dressing.bodys[ Id ].body.idle, _Dressing._body.idle       .pocket            ); }
		else if( db.db[ Id ][ _column.body.idle ] == "Slim"           ) { Set( ref _Dressing.bodys[ Id ].body.idle, _Dressing._body.idle       .slim              ); }
		else if( db.db[ Id ][ _column.body.idle ] == "Kimono"         ) { Set( ref _Dressing.bodys[ Id ].body.idle, _Dressing._body.idle       .kimono            ); }
		// Body
		_Dressing.bodys[ Id ].body.uppers = new _Dressing._Bodys[ _Dressing._body.sprite.number.upper ];
		// Like the idle chain above, which knows six names and leaves idle untouched for any
		// other, each body layer is matched by exact text. Each row gets a new uppers array with
		// one entry per upper layer. Each layer's sprite cell first decides enable through
		// Enable_Set, and the sprite and color are read only for enabled layers. A disabled layer
		// keeps the default sprite and color of a new `_Bodys`.
		for( int j = 0; j < _Dressing.bodys[ Id ].body.uppers.Length; j ++ ) { _Dressing.bodys[ Id ].body.uppers[ j ] = new _Dressing._Bodys();
		db.Enable_Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].enable, db.db[ Id ][ _column.body.uppers[ j ].sprite ] );
		if( _Dressing.bodys[ Id ].body.uppers[ j ].enable ) {
		// An enabled layer whose text matches none of these names keeps its default sprite while
		// enable stays true. For example, "clavicle" in lower case matches nothing.
		if     ( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Clavicle"          ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.clavicle      ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Clavicle_Dark"     ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.clavicle_Dark ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Full"              ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.full           ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Waistcoat"         ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.waistcoat     ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Lower"             ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.lower         ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Coat"              ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.coat          ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Collar"            ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.collar        ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Tie_Upper"         ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.tie.upper     ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Tie_Lower"         ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.tie.lower     ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Bowtie_Lower"      ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.bowtie.lower  ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Poloneck"          ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.poloneck      ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Robe"              ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.robe          ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Bikini"            ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.bikini        ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Belt_Standard"     ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.belt.standard ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Belt_Buckle"       ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.belt.buckle   ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Belt_Thin"         ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.belt.thin     ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Belt_Rope_Side"    ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.belt.rope_Side ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Kimono_Belt"       ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.kimono.belt    ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Kimono_Bowknot"    ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.kimono.bowknot ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Scarf"             ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.scarf         ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Neckerchief"       ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.neckerchief   ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Cape"              ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.cape          ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Oxygen_Tank"       ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.oxygen_Tank  ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Hide_Standard"     ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.hide.standard ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Hide_Speckle"      ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.hide.speckle  ); }
		else if( db.db[ Id ][ _column.body.uppers[ j ].sprite ] == "Skeleton"          ) { Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].sprite, _Image.body_Upper_Sprite.id.skeleton      ); }
		// The color pair is read only inside the enabled branch. The two closing braces end the if
		// and the for together.
		db.Enable_Color_Set( ref _Dressing.bodys[ Id ].body.uppers[ j ].color_.enable, ref _Dressing.bodys[ Id ].body.uppers[ j ].color_.value, Id, _column.body.uppers[ j ].color_.enable, _column.body.uppers[ j ].color_.value ); }}
		// The lower layers follow the same enable-then-decode pattern, with their own names mapped
		// to `_Image.body_Lower_Sprite` ids.
		_Dressing.bodys[ Id ].body.lowers = new _Dressing._Bodys[ _Dressing._body.sprite.number.lower ];
		for( int j = 0; j < _Dressing.bodys[ Id ].body.lowers.Length; j ++ ) { _Dressing.bodys[ Id ].body.lowers[ j ] = new _Dressing._Bodys();
		db.Enable_Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].enable, db.db[ Id ][ _column.body.lowers[ j ].sprite ] ); 
		if( _Dressing.bodys[ Id ].body.lowers[ j ].enable ) { 
		if     ( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Standard"          ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.standard         ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Skirt"             ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.skirt            ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Dress_Short"       ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.dress._short     ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Dress_Middle"      ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.dress.middle    ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Dress_Long"        ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.dress._long      ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Robe_Long"         ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.robe._long      ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Coat"              ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.coat            ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Gown_Short"        ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.gown._short     ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Gown_Middle"       ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.gown.middle    ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Leaf"              ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.leaf            ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Hide_Standard"     ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.hide.standard ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Hide_Speckle"      ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.hide.speckle  ); }
		else if( db.db[ Id ][ _column.body.lowers[ j ].sprite ] == "Skeleton"          ) { Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].sprite, _Image.body_Lower_Sprite.id.skeleton      ); }
		// As with the upper layers, a disabled lower layer gets neither sprite nor color from the
		// sheet.
		db.Enable_Color_Set( ref _Dressing.bodys[ Id ].body.lowers[ j ].color_.enable, ref _Dressing.bodys[ Id ].body.lowers[ j ].color_.value, Id, _column.body.lowers[ j ].color_.enable, _column.body.lowers[ j ].color_.value ); }}
		// The back layer is not reallocated. It writes into the back object that comes with the
		// Bodys instance and, like the layers, reads its sprite and color only when enabled. The
		// sprite names it knows are Neckerchief, Cape, Oxygen_Tank and Kimono_Bowknot.
		db.Enable_Set( ref _Dressing.bodys[ Id ].body.back.enable, db.db[ Id ][ _column.body.back.sprite ] ); 
		if( _Dressing.bodys[ Id ].body.back.enable ) { 
		if     ( db.db[ Id ][ _column.body.back.sprite ] == "Neckerchief"          ) { Set( ref _Dressing.bodys[ Id ].body.back.sprite, _Image.body_Back_Sprite.id.neckerchief    ); }
		else if( db.db[ Id ][ _column.body.back.sprite ] == "Cape"                 ) { Set( ref _Dressing.bodys[ Id ].body.back.sprite, _Image.body_Back_Sprite.id.cape           ); }
		else if( db.db[ Id ][ _column.body.back.sprite ] == "Oxygen_Tank"          ) { Set( ref _Dressing.bodys[ Id ].body.back.sprite, _Image.body_Back_Sprite.id.oxygen_Tank    ); }
		else if( db.db[ Id ][ _column.body.back.sprite ] == "Kimono_Bowknot"       ) { Set( ref _Dressing.bodys[ Id ].body.back.sprite, _Image.body_Back_Sprite.id.kimono_Bowknot ); }
		// The back color is read from the back layer's own flag and value columns, still inside
		// the enabled branch.
		db.Enable_Color_Set( ref _Dressing.bodys[ Id ].body.back.color_.enable, ref _Dressing.bodys[ Id ].body.back.color_.value, Id, _column.body.back.color_.enable, _column.body.back.color_.value ); }
		// Arm
		_Dressing.bodys[ Id ].arm.right.uppers = new _Dressing._Arms_[ _Image._depth.number ];
		// Each row gets four new arm arrays sized by `_Image._depth.number`, and their entries are
		// created right here. Progress__Arm_ only sets fields on existing entries.
		_Dressing.bodys[ Id ].arm.right.lowers = new _Dressing._Arms_[ _Image._depth.number ];
		_Dressing.bodys[ Id ].arm.left.uppers = new _Dressing._Arms_[ _Image._depth.number ];
		_Dressing.bodys[ Id ].arm.left.lowers = new _Dressing._Arms_[ _Image._depth.number ];
		for( int j = 0; j < _Dressing.bodys[ Id ].arm.right.uppers.Length; j ++ ) { _Dressing.bodys[ Id ].arm.right.uppers[ j ] = new _Dressing._Arms_();
		_Dressing.bodys[ Id ].arm.right.lowers[ j ] = new _Dressing._Arms_();
		_Dressing.bodys[ Id ].arm.left .uppers[ j ] = new _Dressing._Arms_();
		_Dressing.bodys[ Id ].arm.left .lowers[ j ] = new _Dressing._Arms_(); }
		// Right side. Each decoded array is paired with its column array, followed by the sleeve,
		// the hand sprite, and the hand's skin and clothe color pairs, each given as flag and
		// value targets plus their columns.
		Progress__Arm( Id, ref _Dressing.bodys[ Id ].arm.right.uppers, _column.arm_Right.uppers, ref _Dressing.bodys[ Id ].arm.right.lowers, _column.arm_Right.lowers, 
		                   ref _Dressing.bodys[ Id ].arm.right.sleeve, _column.arm_Right.sleeve, 
				           ref _Dressing.bodys[ Id ].hand.right.sprite, _column.hand_Right.sprite, 
				           ref _Dressing.bodys[ Id ].hand.right.skin .color_.enable, ref _Dressing.bodys[ Id ].hand.right.skin .color_.value, _column.hand_Right.skin .color_.enable, _column.hand_Right.skin .color_.value, 
				           ref _Dressing.bodys[ Id ].hand.right.clothe.color_.enable, ref _Dressing.bodys[ Id ].hand.right.clothe.color_.value, _column.hand_Right.clothe.color_.enable, _column.hand_Right.clothe.color_.value );
		// The left side repeats the call with the left arrays and left columns, so the two sides
		// are decoded independently from their own cells.
		Progress__Arm( Id, ref _Dressing.bodys[ Id ].arm.left.uppers, _column.arm_Left.uppers, ref _Dressing.bodys[ Id ].arm.left .lowers, _column.arm_Left .lowers, 
		                   ref _Dressing.bodys[ Id ].arm.left.sleeve, _column.arm_Left .sleeve, 
				           ref _Dressing.bodys[ Id ].hand.left .sprite, _column.hand_Left .sprite,
				           ref _Dressing.bodys[ Id ].hand.left .skin .color_.enable, ref _Dressing.bodys[ Id ].hand.left .skin .color_.value, _column.hand_Left .skin .color_.enable, _column.hand_Left .skin .color_.value, 
				           ref _Dressing.bodys[ Id ].hand.left .clothe.color_.enable, ref _Dressing.bodys[ Id ].hand.left .clothe.color_.value, _column.hand_Left .clothe.color_.enable, _column.hand_Left .clothe.color_.value );
// Leg
		// Leg_
		if( db.db[ Id ][ _column.leg.sprite ] == "Full"  ) { Set( ref _Dressing.bodys[ Id ].leg.sprite, _Image.leg_Sprite.id.full  ); }
		else if( db.db[ Id ][ _column.leg.sprite ] == "Bell"  ) { Set( ref _Dressing.bodys[ Id ].leg.sprite, _Image.leg_Sprite.id.bell  ); }
		else if( db.db[ Id ][ _column.leg.sprite ] == "Lower" ) { Set( ref _Dressing.bodys[ Id ].leg.sprite, _Image.leg_Sprite.id.lower ); }
		else if( db.db[ Id ][ _column.leg.sprite ] == "Empty" ) { Set( ref _Dressing.bodys[ Id ].leg.sprite, _Image.leg_Sprite.id.empty ); }
		// Leg
		db.Bool_Set ( ref _Dressing.bodys[ Id ].leg.right.upper.color_.enable, db.db[ Id ][ _column.leg.right.upper.color_.enable ] );
		// The leg sprite above matches Full, Bell, Lower or Empty, and any other text leaves it
		// unchanged. Unlike body layers and feet, all four leg color pairs are read through
		// Bool_Set and Color_Set whether or not their flag is on, so every one of these cells is
		// read for every row.
		db.Color_Set( ref _Dressing.bodys[ Id ].leg.right.upper.color_.value,  db.db[ Id ][ _column.leg.right.upper.color_.value  ] ); 
		db.Bool_Set ( ref _Dressing.bodys[ Id ].leg.right.lower.color_.enable, db.db[ Id ][ _column.leg.right.lower.color_.enable ] );
		db.Color_Set( ref _Dressing.bodys[ Id ].leg.right.lower.color_.value,  db.db[ Id ][ _column.leg.right.lower.color_.value  ] ); 
		db.Bool_Set ( ref _Dressing.bodys[ Id ].leg.left.upper.color_.enable,  db.db[ Id ][ _column.leg.left.upper.color_.enable  ] );
		db.Color_Set( ref _Dressing.bodys[ Id ].leg.left.upper.color_.value,   db.db[ Id ][ _column.leg.left.upper.color_.value   ] ); 
		db.Bool_Set ( ref _Dressing.bodys[ Id ].leg.left.lower.color_.enable,  db.db[ Id ][ _column.leg.left.lower.color_.enable  ] );
		db.Color_Set( ref _Dressing.bodys[ Id ].leg.left.lower.color_.value,   db.db[ Id ][ _column.leg.left.lower.color_.value   ] ); 
// Foot
		// Foot_
		if( db.db[ Id ][ _column.foot.sprite ] == "Shoes" ) { Set( ref _Dressing.bodys[ Id ].foot.sprite, _Image.foot_Sprite.id.shoes ); }
		else if( db.db[ Id ][ _column.foot.sprite ] == "Boots" ) { Set( ref _Dressing.bodys[ Id ].foot.sprite, _Image.foot_Sprite.id.boots ); }
		else if( db.db[ Id ][ _column.foot.sprite ] == "Alien" ) { Set( ref _Dressing.bodys[ Id ].foot.sprite, _Image.foot_Sprite.id.alien ); }
		else if( db.db[ Id ][ _column.foot.sprite ] == "Fly"   ) { Set( ref _Dressing.bodys[ Id ].foot.sprite, _Image.foot_Sprite.id.fly   ); }
		// Foot
		db.Bool_Set( ref _Dressing.bodys[ Id ].foot.color_.enable, db.db[ Id ][ _column.foot._color.enable ] );
		// The foot sprite above matches Shoes, Boots, Alien or Fly. The standard and motion colors
		// are read only when the foot color flag is on; otherwise both keep the fresh object's
		// values.
		if( _Dressing.bodys[ Id ].foot.color_.enable ) { 
		db.Color_Set( ref _Dressing.bodys[ Id ].foot.color_.standard, db.db[ Id ][ _column.foot._color.standard ] ); 
		db.Color_Set( ref _Dressing.bodys[ Id ].foot.color_.motion,   db.db[ Id ][ _column.foot._color.motion   ] ); }

	}
	/// <summary>
	/// Decodes one side's arm and hand: upper and lower groups at front and back depth, then the
	/// sleeve and the hand. Column groups are picked with `_arm_Depth`, meaning the first or second
	/// group in the sheet, while decoded entries are picked with `_Image._depth`. This method is
	/// the one place where the sheet's group sequence is tied to the image depth ids. The outputs
	/// are ref parameters, so the caller's `bodys` fields are written directly.
	/// </summary>
	void Progress__Arm( int Id, 
	                    ref _Dressing._Arms_[] Uppers, Init__Db__Dressing__Body._Arm_[] Column_Uppers, ref _Dressing._Arms_[] Lowers, Init__Db__Dressing__Body._Arm_[] Column_Lowers,
			            ref _Dressing._Arms_ Sleeve, Init__Db__Dressing__Body._Arm_ Column_Sleeve, 
			            ref int Hand_Sprite, int Column_Hand_Sprite, 
			            ref bool Hand_Back_Is_Color,  ref Color Hand_Back_Color,  int Column_Hand_Back_Is_Color,  int Column_Hand_Back_Color, 
			            ref bool Hand_Front_Is_Color, ref Color Hand_Front_Color, int Column_Hand_Front_Is_Color, int Column_Hand_Front_Color )  {
// Db
		Progress__Arm_( Id, ref Uppers[ _Image._depth.front ], Column_Uppers[ _arm_Depth.front ] );
		// Column group 1, the second in the sheet, fills the `_Image._depth.back` entry.
		Progress__Arm_( Id, ref Uppers[ _Image._depth.back  ], Column_Uppers[ _arm_Depth.back  ] );
		// The lower arm uses the same front/back pairing as the upper arm.
		Progress__Arm_( Id, ref Lowers[ _Image._depth.front ], Column_Lowers[ _arm_Depth.front ] );
		Progress__Arm_( Id, ref Lowers[ _Image._depth.back  ], Column_Lowers[ _arm_Depth.back  ] );
		// The sleeve is a single group with the same enable-then-color handling as the depth
		// groups.
		Progress__Arm_( Id, ref Sleeve,                        Column_Sleeve                     );
		// The hand sprite matches Standard, Cover or Kimono. Any other text leaves `Hand_Sprite`
		// as it was.
		if     ( db.db[ Id ][ Column_Hand_Sprite ] == "Standard" ) { Set( ref Hand_Sprite, _Image.hand_Sprite.id.standard ); }
		else if( db.db[ Id ][ Column_Hand_Sprite ] == "Cover"    ) { Set( ref Hand_Sprite, _Image.hand_Sprite.id.cover    ); }
		else if( db.db[ Id ][ Column_Hand_Sprite ] == "Kimono"   ) { Set( ref Hand_Sprite, _Image.hand_Sprite.id.kimono   ); }
		// The caller passes the hand's skin pair here and the clothe pair on the next line. Within
		// this method, Back therefore means skin and Front means clothe.
		db.Enable_Color_Set( ref Hand_Back_Is_Color,  ref Hand_Back_Color,  Id, Column_Hand_Back_Is_Color,  Column_Hand_Back_Color  );
		db.Enable_Color_Set( ref Hand_Front_Is_Color, ref Hand_Front_Color, Id, Column_Hand_Front_Is_Color, Column_Hand_Front_Color );

	}
	/// <summary>
	/// Decodes one arm group. Enable_Set derives `enable` from the group's enable cell, and only
	/// when it is true are the color flag and value read, so a disabled group keeps its default
	/// color.
	/// </summary>
	void Progress__Arm_( int Id, ref _Dressing._Arms_ Arm, Init__Db__Dressing__Body._Arm_ Column ) {

		db.Enable_Set( ref Arm.enable, db.db[ Id ][ Column.enable ] );
		if( Arm.enable ) { db.Enable_Color_Set( ref Arm.color_.enable, ref Arm.color_.value, Id, Column.color_.enable, Column.color_.value ); }

	}



// Column
	class _Column {
	/// <summary>
	/// Every int in this class is a column position in a row, not data. This one locates the price
	/// cell.
	/// </summary>
	public int                                 price;
	/// <summary>
	/// Position of the data name cell, which Progress_ copies as text into the common block.
	/// </summary>
	public int                                                                                                                         data_Name         ;
	/// <summary>
	/// Name holds four type and six color column positions, laid out ahead of price.
	/// </summary>
	public _Column.Name                        name = new _Column.Name();                public class Name       { public int[] types = new int [ 4 ]; public int[] _colors = new int[ 6 ]; }
	/// <summary>
	/// The neck has a single color pair: a flag column and a value column.
	/// </summary>
	public _Column.Neck                        neck = new _Column.Neck();                public class Neck       { public Init__Db__Dressing__Body.Color_ color_ = new Init__Db__Dressing__Body.Color_(); }
	/// <summary>
	/// Body holds the idle column, the upper and lower layer arrays that Column_ sizes, and the
	/// back layer, which is allocated right here.
	/// </summary>
	public _Column.Body                        body = new _Column.Body();                public class Body       { public int                             idle; public Init__Db__Dressing__Body._Body[] uppers; public Init__Db__Dressing__Body._Body[] lowers; public Init__Db__Dressing__Body._Body back = new Init__Db__Dressing__Body._Body(); }
	/// <summary>
	/// Arm and hand column blocks exist for each side. Their depth arrays are sized later by
	/// Column_.
	/// </summary>
	public Init__Db__Dressing__Body._Arm       arm_Right                 = new Init__Db__Dressing__Body._Arm();
	public Init__Db__Dressing__Body._Hand      hand_Right                = new Init__Db__Dressing__Body._Hand();
	public Init__Db__Dressing__Body._Arm       arm_Left                  = new Init__Db__Dressing__Body._Arm();
	public Init__Db__Dressing__Body._Hand      hand_Left                 = new Init__Db__Dressing__Body._Hand();
	/// <summary>
	/// Leg has one sprite column shared by both legs, plus upper and lower color pairs for each
	/// side.
	/// </summary>
	public _Column.Leg                         leg  = new _Column.Leg ();                 public class Leg        { public int         sprite; public Init__Db__Dressing__Body._Leg      right = new Init__Db__Dressing__Body._Leg();  public Init__Db__Dressing__Body._Leg        left  = new Init__Db__Dressing__Body._Leg(); }
	/// <summary>
	/// Foot has a sprite column and a color block with enable, standard and motion columns.
	/// </summary>
	public _Column.Foot                        foot = new _Column.Foot();                public class Foot       { public int sprite; public _Column.Foot._Color _color = new _Column.Foot._Color(); public class _Color { public int enable; public int standard; public int motion; } }
	}
	/// <summary>
	/// Columns for one body layer: the sprite name cell, which also decides whether the layer is
	/// enabled, and its color pair.
	/// </summary>
	class _Body {
	public int                                            sprite;
	public Init__Db__Dressing__Body.Color_                color_                    = new Init__Db__Dressing__Body.Color_();
	}
	/// <summary>
	/// Column layout of one arm side: depth-group arrays for the upper and lower arm, allocated in
	/// Column_, and one sleeve group created here.
	/// </summary>
	class _Arm {
	public Init__Db__Dressing__Body._Arm_[]               uppers               ;
	public Init__Db__Dressing__Body._Arm_[]               lowers               ;
	public Init__Db__Dressing__Body._Arm_                 sleeve                    = new Init__Db__Dressing__Body._Arm_();
	}
	/// <summary>
	/// Hand columns: the sprite plus skin and clothe color pairs.
	/// </summary>
	class _Hand {
	public int                                            sprite                    ;
	public _Hand.Skin                                     skin                      = new _Hand.Skin();          public class Skin     { public Init__Db__Dressing__Body.Color_ color_ = new Init__Db__Dressing__Body.Color_(); }
	public _Hand.Clothe                                   clothe                    = new _Hand.Clothe();        public class Clothe   { public Init__Db__Dressing__Body.Color_ color_ = new Init__Db__Dressing__Body.Color_(); }
	}
	/// <summary>
	/// Color pairs for one leg's upper and lower parts.
	/// </summary>
	class _Leg {
	public _Leg.Upper                                     upper                     = new _Leg.Upper();          public class Upper    { public Init__Db__Dressing__Body.Color_ color_ = new Init__Db__Dressing__Body.Color_(); }
	public _Leg.Lower                                     lower                     = new _Leg.Lower();          public class Lower    { public Init__Db__Dressing__Body.Color_ color_ = new Init__Db__Dressing__Body.Color_(); }
	}
	/// <summary>
	/// One arm group: an enable column and a color pair. Progress__Arm_ reads the color only when
	/// enable holds.
	/// </summary>
	class _Arm_ {
	public int                                            enable                    ;
	public Init__Db__Dressing__Body.Color_                color_                    = new Init__Db__Dressing__Body.Color_();
	}
	/// <summary>
	/// Index of the front and back groups inside an arm column array, set to 0 and 1 by Arm_Depth.
	/// </summary>
	class _Arm_Depth {
	public int                                            front                     ;
	public int                                            back                      ;
	}
	/// <summary>
	/// A pair of column positions: one for the flag cell that says whether the color applies, and
	/// one for the color value cell.
	/// </summary>
	class Color_ {
	public int                                            enable                    ;
	public int                                            value                     ;
	}

}
