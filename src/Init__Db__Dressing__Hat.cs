/*
 * Builds the hat entries of the dressing data from a CSV table. Init hands out a numeric id to
 * every hat, fixes which CSV column feeds each field, reads the table into db.db, and allocates
 * one empty _Dressing.Types.Hats record per id. Progress is then called repeatedly; each call
 * converts up to db._progress.per_Frame rows through Progress_ into those records and into the hat
 * slice of _Dressing._commons. Init must run before any Progress call, because Id_ sets the count
 * that sizes both arrays and Column_ sets the column indices every row lookup uses.
 */
using UnityEngine;

/// <summary>
/// Writes only into shared static tables (_Dressing and the rows held by db) and keeps no per-row
/// state of its own besides the column map.
/// </summary>
public class Init__Db__Dressing__Hat : MyBehaviour
{
    /// <summary>
    /// Supplies the parsed rows (db.db), the table path and headline, the per-call batch size, the
    /// current progress, and the cell parsers (Bool_Set, Float_Parse, Color_Set and others) used by
    /// Progress_.
    /// </summary>
    public Init__Database db;
    /// <summary>
    /// Column index map filled once by Column_; every cell read in Progress_ looks up its column
    /// here, so it must be complete before the first Progress call.
    /// </summary>
    _Column _column = new _Column();

    //----- Init -----
    public void Init()
    {
        // Id_ has to come first: it writes _Dressing._id.numbers[_Dressing._type.hat], which the
        // allocation two lines below uses as the number of hat records.
        Id_ ();
        Column_ ();
        // Reads the hat CSV into db.db, one row per hat, which Progress_ later indexes as
        // db.db[Id][column].
        _Database.Read(ref db.db, db._path.dressing.hat, db._headline.dressing.hat, _Database._split.csv);
        // One record per hat id, so a row index Id in Progress_ addresses the record for the hat
        // that Id_ gave that same number.
        _Dressing.hats = new _Dressing.Types.Hats[_Dressing._id.numbers[_Dressing._type.hat]];
        // Each slot gets its own fresh object; Progress_ writes into these fields in place rather
        // than creating records.
        for (int i = 0; i < _Dressing.hats.Length; i++) _Dressing.hats[i] = new _Dressing.Types.Hats();
        // Starts the batched conversion over as many rows as there are hat ids; Progress then
        // walks through them in chunks.
        db.Progress__Start(_Dressing._id.numbers[_Dressing._type.hat]);
    }

    //----- Id -----
    void Id_()
    {
        // One counter runs through every Order call below by reference, so each hat's id depends
        // only on its position in this list. Inserting, removing or moving a line shifts the ids
        // of every hat after it, and the row order of the CSV has to match.
        int number = -1;

        // The empty hat is first in the chain, so it holds the lowest id handed out here.
        Order(ref number, ref _Dressing._id.hat.empty);
        Order(ref number, ref _Dressing._id.hat.leaf_Green_A);
        Order(ref number, ref _Dressing._id.hat.miner.orange);
        Order(ref number, ref _Dressing._id.hat.miner.red);
        Order(ref number, ref _Dressing._id.hat.miner.blue);
        Order(ref number, ref _Dressing._id.hat.miner.green);
        Order(ref number, ref _Dressing._id.hat.miner.brown);
        Order(ref number, ref _Dressing._id.hat.miner.pink);
        Order(ref number, ref _Dressing._id.hat.safety_Helmet.yellow);
        Order(ref number, ref _Dressing._id.hat.safety_Helmet.orange_B);
        Order(ref number, ref _Dressing._id.hat.safety_Helmet.orange_A);
        Order(ref number, ref _Dressing._id.hat.safety_Helmet.red);
        Order(ref number, ref _Dressing._id.hat.safety_Helmet.pink_B);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.red);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.orange_B);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.yellow);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.green_A);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.green_B);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.greenblue);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.blue_B);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.purple_B);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.pink_B);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.brown_B);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.brown_A);
        Order(ref number, ref _Dressing._id.hat.cap.duckbill.black);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.red.yellow);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.red.white);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.yellow.orange_A);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.green_A.yellow);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.blue_B.yellow);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.purple_B.green_A);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.pink_A.yellow);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.pink_A.green_A);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.pink_A.white);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.brown_A.yellow);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.black.red);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.black.orange_A);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.black.yellow);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.black.green_A);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.black.blue_B);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.black.purple_B);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.black.pink_A);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.black.white);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.white.red);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.white.orange_A);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.white.yellow);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.white.green_A);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.white.blue_B);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.white.purple_B);
        Order(ref number, ref _Dressing._id.hat.cap.baseball.white.pink_A);
        Order(ref number, ref _Dressing._id.hat.cap.peak.brown_A);
        Order(ref number, ref _Dressing._id.hat.cap.peak.brown_B);
        Order(ref number, ref _Dressing._id.hat.cap.painter.red);
        Order(ref number, ref _Dressing._id.hat.cap.painter.orange_A);
        Order(ref number, ref _Dressing._id.hat.cap.painter.orange_B);
        Order(ref number, ref _Dressing._id.hat.cap.painter.green_B);
        Order(ref number, ref _Dressing._id.hat.cap.painter.greenblue);
        Order(ref number, ref _Dressing._id.hat.cap.painter.blue_B);
        Order(ref number, ref _Dressing._id.hat.cap.painter.purple_B);
        Order(ref number, ref _Dressing._id.hat.cap.painter.pink_A);
        Order(ref number, ref _Dressing._id.hat.cap.painter.pink_B);
        Order(ref number, ref _Dressing._id.hat.cap.painter.brown_A);
        Order(ref number, ref _Dressing._id.hat.cap.painter.brown_B_2);
        Order(ref number, ref _Dressing._id.hat.cap.painter.brown_B_3);
        Order(ref number, ref _Dressing._id.hat.cap.painter.black);
        Order(ref number, ref _Dressing._id.hat.cap.painter.white);
        Order(ref number, ref _Dressing._id.hat.cowboy.brown_B);
        Order(ref number, ref _Dressing._id.hat.top_Hat.black_Line_Red);
        Order(ref number, ref _Dressing._id.hat.top_Hat.black_Line_Grey);
        Order(ref number, ref _Dressing._id.hat.rucker.black_Chain);
        Order(ref number, ref _Dressing._id.hat.police.man.blue_B);
        Order(ref number, ref _Dressing._id.hat.police.man.green_A);
        Order(ref number, ref _Dressing._id.hat.police.man.black);
        Order(ref number, ref _Dressing._id.hat.police.man.pink_B);
        Order(ref number, ref _Dressing._id.hat.police.woman.blue_B);
        Order(ref number, ref _Dressing._id.hat.police.woman.black);
        Order(ref number, ref _Dressing._id.hat.police.woman.pink_B);
        Order(ref number, ref _Dressing._id.hat.fireman.red);
        Order(ref number, ref _Dressing._id.hat.fireman.orange_B);
        Order(ref number, ref _Dressing._id.hat.fireman.pink_A);
        Order(ref number, ref _Dressing._id.hat.fireman.black);
        Order(ref number, ref _Dressing._id.hat.kitchen.chef);
        Order(ref number, ref _Dressing._id.hat.kitchen.pot);
        Order(ref number, ref _Dressing._id.hat.motorcycle.red);
        Order(ref number, ref _Dressing._id.hat.motorcycle.orange_B);
        Order(ref number, ref _Dressing._id.hat.motorcycle.green_A);
        Order(ref number, ref _Dressing._id.hat.motorcycle.green_Blue);
        Order(ref number, ref _Dressing._id.hat.motorcycle.blue_B);
        Order(ref number, ref _Dressing._id.hat.motorcycle.purple_B);
        Order(ref number, ref _Dressing._id.hat.motorcycle.pink_B);
        Order(ref number, ref _Dressing._id.hat.virtual_Reality.red);
        Order(ref number, ref _Dressing._id.hat.virtual_Reality.yellow);
        Order(ref number, ref _Dressing._id.hat.virtual_Reality.green_Light);
        Order(ref number, ref _Dressing._id.hat.virtual_Reality.blue_Light);
        Order(ref number, ref _Dressing._id.hat.virtual_Reality.pink_B);
        Order(ref number, ref _Dressing._id.hat.medieval.crown.king.small);
        Order(ref number, ref _Dressing._id.hat.medieval.crown.king.large);
        Order(ref number, ref _Dressing._id.hat.medieval.helmet.cover_Face_Arrow);
        Order(ref number, ref _Dressing._id.hat.chinese.longevity.black_Ball_Red);
        Order(ref number, ref _Dressing._id.hat.farmer.triangle);
        Order(ref number, ref _Dressing._id.hat.japanese.asigaru);
        Order(ref number, ref _Dressing._id.hat.japanese.ninja.blue_B__Red);
        Order(ref number, ref _Dressing._id.hat.japanese.ninja.red__Black);
        Order(ref number, ref _Dressing._id.hat.japanese.ninja.black__Red);
        Order(ref number, ref _Dressing._id.hat.japanese.fuuraibou_Straw_Hat.brown_B_Light);
        Order(ref number, ref _Dressing._id.hat.japanese.fuuraibou_Straw_Hat.brown_B_Dark);
        Order(ref number, ref _Dressing._id.hat.japanese.japanese_Monk_Bamboo_Barrel.brown_B_Light);
        Order(ref number, ref _Dressing._id.hat.japanese.japanese_Monk_Bamboo_Barrel.brown_B_Dark);
        Order(ref number, ref _Dressing._id.hat.japanese.headband_Carnival);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.small.yellow);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.small.white);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.small.red);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.small.green);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.small.blue);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.large.yellow);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.large.white);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.large.red);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.large.green);
        Order(ref number, ref _Dressing._id.hat.accessory.flower.large.blue);
        Order(ref number, ref _Dressing._id.hat.accessory.heart.small.red);
        Order(ref number, ref _Dressing._id.hat.accessory.heart.small.pink);
        Order(ref number, ref _Dressing._id.hat.accessory.heart.large.red);
        Order(ref number, ref _Dressing._id.hat.accessory.heart.large.pink);
        Order(ref number, ref _Dressing._id.hat.accessory.autumn_Leaves.orange_A);
        Order(ref number, ref _Dressing._id.hat.accessory.seashell.white);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.red__White);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.orange_A__White);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.orange_B__White);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.green_A__White);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.blue_A__White);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.purple_B__White);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.pink_A__White);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.brown_B__White);
        Order(ref number, ref _Dressing._id.hat.accessory.hairband.bowknot.right.black__White);
        Order(ref number, ref _Dressing._id.hat.accessory.robot_Beryl.green_Light);
        Order(ref number, ref _Dressing._id.hat.accessory.robot_Beryl.blue_Light);
        Order(ref number, ref _Dressing._id.hat.accessory.robot_Beryl.red);
        Order(ref number, ref _Dressing._id.hat.accessory.robot_Beryl.yellow);
        Order(ref number, ref _Dressing._id.hat.accessory.ocarina);
        Order(ref number, ref _Dressing._id.hat.accessory.bandage.right);
        Order(ref number, ref _Dressing._id.hat.leaf.standard.green_A_Brown_B);
        Order(ref number, ref _Dressing._id.hat.leaf.crown.green_A_Brown_B);
        Order(ref number, ref _Dressing._id.hat.leaf.barbaric.red);
        Order(ref number, ref _Dressing._id.hat.animal.head.hen.white);
        Order(ref number, ref _Dressing._id.hat.animal.head.hen.yellow);
        Order(ref number, ref _Dressing._id.hat.animal.head.duck.white);
        Order(ref number, ref _Dressing._id.hat.animal.head.duck.yellow);
        Order(ref number, ref _Dressing._id.hat.animal.head.rabbit.white);
        Order(ref number, ref _Dressing._id.hat.animal.head.pig.skin);
        Order(ref number, ref _Dressing._id.hat.animal.head.pig.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.brown_B_Light);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.brown_B_Dark);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.grey);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.white);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.red);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.yellow);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.green);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.greenblue);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.blue);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.purple);
        Order(ref number, ref _Dressing._id.hat.animal.head.cat.pink);
        Order(ref number, ref _Dressing._id.hat.animal.head.mouse.grey);
        Order(ref number, ref _Dressing._id.hat.animal.head.mouse.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.dog.beagle.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.dog.beagle.grey);
        Order(ref number, ref _Dressing._id.hat.animal.head.dog.beagle.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.dog.doge.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.dog.doge.brown_A);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.grey);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.red);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.orange_A);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.green_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.greenblue);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.blue_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.purple_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.pink_A);
        Order(ref number, ref _Dressing._id.hat.animal.head.monkey.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.squirrel.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.squirrel.grey);
        Order(ref number, ref _Dressing._id.hat.animal.head.penguin.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.penguin.blue);
        Order(ref number, ref _Dressing._id.hat.animal.head.cow.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.cow.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.horse.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.horse.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.bear.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.bear.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.bear.pink);
        Order(ref number, ref _Dressing._id.hat.animal.head.panda);
        Order(ref number, ref _Dressing._id.hat.animal.head.dinosaur.brown_B);
        Order(ref number, ref _Dressing._id.hat.animal.head.dinosaur.black);
        Order(ref number, ref _Dressing._id.hat.animal.head.dinosaur.green_A);

        // The count slot is passed last in the same chain, after every hat id has been handed out;
        // Init reads it to size _Dressing.hats.
        Order(ref number, ref _Dressing._id.numbers[_Dressing._type.hat]);
        // Sized with the counter's final value, so this slice has the same length Init gives
        // _Dressing.hats; Progress_ fills entry Id with the common part of hat Id.
        _Dressing._commons[_Dressing._type.hat] = new _Dressing._Common[number];
    }

    //----- Column -----
    void Column_()
    {
        // Same counter pattern as Id_, here producing CSV column indices: each call's position
        // fixes which column a field reads, so the order of these calls must match the column
        // order of the hat table.
        int number = -1;

        //共通----------
        Orders(ref number, ref _column.name);
        // After the name columns come price, data name and atlas, each taking the next column
        // index in turn.
        Order(ref number, ref _column.price);
        Order(ref number, ref _column.data_Name);
        Order(ref number, ref _column.altas);
        // One group of columns per hat slot (_Dressing._hat.number groups), laid out one after
        // another in the row.
        _column.hats = new Hats[_Dressing._hat.number];
        for (int i = 0; i < _column.hats.Length; i++) {
            _column.hats[i] = new Hats();
            // Within one slot the columns run sprite name, then the name flags, then color;
            // Progress_ reads them in the same grouping.
            Order(ref number, ref _column.hats[i].sprite_Name);
            // The array must exist before Orders fills it, and its length
            // (_Dressing._hat.name.number) fixes how many name-flag columns each slot consumes.
            _column.hats[i].names = new int[_Dressing._hat.name.number];
            Orders(ref number, ref _column.hats[i].names);
            Order(ref number, ref _column.hats[i].color);
        }
        // The hair flags, pivot values, nose offsets, face settings, slot settings and portrait
        // values follow the per-slot groups in this fixed order.
        Order(ref number, ref _column.hair.common);
        Order(ref number, ref _column.hair.cover_Change);
        Order(ref number, ref _column.hair.back);
        // The lock column comes before the pivot values it guards; Progress_ reads the values only
        // when this column parses as true.
        Order(ref number, ref _column.pivot._lock);
        Order(ref number, ref _column.pivot.upper.y);
        Order(ref number, ref _column.pivot.hair.y);
        Order(ref number, ref _column.pivot.hat.y);
        Order(ref number, ref _column.pivot.face.x.standard);
        Order(ref number, ref _column.pivot.face.x.side);
        Order(ref number, ref _column.pivot.face.x.front);
        Order(ref number, ref _column.pivot.eyes.x.standard_Interval);
        Order(ref number, ref _column.pivot.eyes.x.side);
        Order(ref number, ref _column.pivot.eyes.y);
        Order(ref number, ref _column.pivot.nose.y);
        Order(ref number, ref _column.pivot.lower.y);
        // Two columns per nose entry, x then y, repeated _Dressing._face.nose.number times; this
        // count must equal the length Progress_ uses for nose_Plus.position.
        _column.pivot.nose_Plus.position = new Position[_Dressing._face.nose.number];
        for(int i=0;i<_column.pivot.nose_Plus.position.Length;i++) {
            _column.pivot.nose_Plus.position[i] = new Position();
            Order(ref number, ref _column.pivot.nose_Plus.position[i].x);
            Order(ref number, ref _column.pivot.nose_Plus.position[i].y);
        }
        // Depth and the disable flags come next, then the brow lock and brow color pair.
        Order(ref number, ref _column.face.depth);
        Order(ref number, ref _column.face.disable.head);
        Order(ref number, ref _column.face.disable.brow);
        Order(ref number, ref _column.face.disable.eyes);
        Order(ref number, ref _column.face.disable.eyes_Parts);
        Order(ref number, ref _column.face.disable.nose);
        Order(ref number, ref _column.face.disable.beard);
        Order(ref number, ref _column.face.disable.mouth);
        Order(ref number, ref _column.face.disable.face_Plus);
        Order(ref number, ref _column.face.brow._lock);
        Order(ref number, ref _column.face.brow.color);
        // Slot position and pivot columns are read without any lock column in Progress_.
        Order(ref number, ref _column.slot.position.x);
        Order(ref number, ref _column.slot.position.y);
        Order(ref number, ref _column.slot.pivot.upper.y);
        Order(ref number, ref _column.slot.pivot.hair.y);
        Order(ref number, ref _column.slot.pivot.hat.y);
        Order(ref number, ref _column.slot.sprite.head.sprite_Name);
        Order(ref number, ref _column.slot.sprite.head.standard_Joint);
        Order(ref number, ref _column.slot.sprite.hair.atlas);
        Order(ref number, ref _column.slot.sprite.hair.upper);
        Order(ref number, ref _column.slot.sprite.hair.lower);
        Order(ref number, ref _column.slot.sprite.hair.back);
        // Portrait height and x offset are the last two columns taken from the counter.
        Order(ref number, ref _column.portrait.sprite_Height);
        Order(ref number, ref _column.portrait.position_Offset_X);
    }

    //----- Progress -----
    public void Progress()
    {
        // A snapshot of where the previous call stopped; this method does not write progress back
        // itself.
        int progress = db.progress;
        // Processes rows from progress up to but not including progress + per_Frame. For example,
        // with progress 40 and per_Frame 20, rows 40 to 59 are tried. The loop variable named Id
        // is that upper bound, not a row id.
        for (int Id = progress + db._progress.per_Frame, i = progress; i < Id; i++) {
            Progress_(i);
            // Stops the batch early once db reports that the row count has been reached, so the
            // last batch can be shorter than per_Frame.
            if (db.Progress__Check_Length()) break;
        }
    }

    /// <summary>
    /// Converts one CSV row into the hat record of the same index. Each cell is read through a
    /// column index from _column and handed to a db parser or an ordinal string comparison, and the
    /// result is written into _Dressing.hats[Id].
    /// </summary>
    void Progress_(int Id)
    {
        // The data name cell is copied as text into the common part of the record.
        Set(ref _Dressing.hats[Id]._common.data_Name, db.db[Id][_column.data_Name]);
        // Price parsing is left to db.Price_Set, which writes into the common part by reference.
        db.Price_Set(db.db[Id][_column.price], ref _Dressing.hats[Id]._common.price);
        // Runs after name and price have been set, so the _commons entry for this hat is filled
        // from a common part that already holds them.
        _Dressing._commons[_Dressing._type.hat][Id] = _Dressing.hats[Id]._common;
        {
            // The atlas is chosen by exact, case-sensitive string matches. For example,
            // "Animal_Wild" selects the wild animal atlas, while "animal_wild", an empty cell or
            // any other text falls through to the final else and gets the standard atlas.
            if (db.db[Id][_column.altas] == "Standard") Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.standard);
            else if(db.db[Id][_column.altas]== "Accessory") Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.accessory);
            else if (db.db[Id][_column.altas] == "Animal_Farm") Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.animal.farm);
            else if (db.db[Id][_column.altas] == "Animal_Home") Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.animal.home);
            else if (db.db[Id][_column.altas] == "Animal_Wild") Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.animal.wild);
            else if (db.db[Id][_column.altas] == "Animal_Large") Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.animal.large);
            else Set(ref _Dressing.hats[Id].altas, _Dressing._hat.altas.standard);
        }
        // Every record gets all _Dressing._hat.number slots, whether or not the row fills them.
        _Dressing.hats[Id].hat = new _Dressing.Types.Hats.Hat[_Dressing._hat.number];
        for (int i = 0; i < _Dressing.hats[Id].hat.Length; i++) {
            _Dressing.hats[Id].hat[i] = new _Dressing.Types.Hats.Hat();
            // The flag array is created before the sprite check, so even an unused slot has a
            // names array of full length.
            _Dressing.hats[Id].hat[i].names = new bool[_Dressing._hat.name.number];
            // A sprite cell equal to str_Underline marks the slot as unused. Only a used slot is
            // enabled and has its sprite name, flags and color read; for an unused slot all its
            // flags are set to false and its color and sprite cells are ignored.
            if (db.db[Id][_column.hats[i].sprite_Name] != str_Underline) {
                True(ref _Dressing.hats[Id].hat[i].enable);
                Set(ref _Dressing.hats[Id].hat[i].sprite_Name, db.db[Id][_column.hats[i].sprite_Name]);
                for (int j = 0; j < _Dressing.hats[Id].hat[i].names.Length; j++) {
                    // Flag j of slot i comes from the j-th name column of that slot's group, so
                    // the flag order matches the order Column_ used.
                    db.Bool_Set(ref _Dressing.hats[Id].hat[i].names[j], db.db[Id][_column.hats[i].names[j]]);
                }
                // The color cell is parsed only for used slots.
                db.Color_Set(ref _Dressing.hats[Id].hat[i].color, db.db[Id][_column.hats[i].color]);
            }
            else Falses(ref _Dressing.hats[Id].hat[i].names);
        }
        {
            // The three hair flags are parsed on every row, with no lock column in front of them.
            db.Bool_Set(ref _Dressing.hats[Id].hair.common, db.db[Id][_column.hair.common]);
            db.Bool_Set(ref _Dressing.hats[Id].hair.cover_Change, db.db[Id][_column.hair.cover_Change]);
            db.Bool_Set(ref _Dressing.hats[Id].hair.back, db.db[Id][_column.hair.back]);
        }
        {
            //_lock
            db.Bool_Set(ref _Dressing.hats[Id].pivot._lock, db.db[Id][_column.pivot._lock]);
            // Only a row whose lock cell parses as true has its eleven pivot values read. With the
            // lock false, those pivot cells are skipped and the fields keep what the new record
            // held.
            if (_Dressing.hats[Id].pivot._lock) {
                // Each value is parsed straight into the record's field through an out parameter.
                db.Float_Parse(db.db[Id][_column.pivot.upper.y], out _Dressing.hats[Id].pivot.upper.y);
                db.Float_Parse(db.db[Id][_column.pivot.hair.y], out _Dressing.hats[Id].pivot.hair.y);
                db.Float_Parse(db.db[Id][_column.pivot.hat.y], out _Dressing.hats[Id].pivot.hat.y);
                db.Float_Parse(db.db[Id][_column.pivot.face.x.standard], out _Dressing.hats[Id].pivot.face.x.standard);
                db.Float_Parse(db.db[Id][_column.pivot.face.x.side], out _Dressing.hats[Id].pivot.face.x.side);
                db.Float_Parse(db.db[Id][_column.pivot.face.x.front], out _Dressing.hats[Id].pivot.face.x.front);
                db.Float_Parse(db.db[Id][_column.pivot.eyes.x.standard_Interval], out _Dressing.hats[Id].pivot.eyes.x.standard_Interval);
                db.Float_Parse(db.db[Id][_column.pivot.eyes.x.side], out _Dressing.hats[Id].pivot.eyes.x.side);
                db.Float_Parse(db.db[Id][_column.pivot.eyes.y], out _Dressing.hats[Id].pivot.eyes.y);
                db.Float_Parse(db.db[Id][_column.pivot.nose.y], out _Dressing.hats[Id].pivot.nose.y);
                db.Float_Parse(db.db[Id][_column.pivot.lower.y], out _Dressing.hats[Id].pivot.lower.y);
            }

            //pivot
            {
                // Unlike the locked pivots above, nose offsets are always read, one Vector2 per
                // nose entry.
                _Dressing.hats[Id].pivot.nose_Plus.position = new Vector2[_Dressing._face.nose.number];
                for (int i = 0; i < _Dressing.hats[Id].pivot.nose_Plus.position.Length; i++) {
                    _Dressing.hats[Id].pivot.nose_Plus.position[i] = Vector2.zero;
                    // Each entry starts at Vector2.zero, then Vector2_Set reads row Id at that
                    // entry's x and y columns.
                    db.Vector2_Set(ref _Dressing.hats[Id].pivot.nose_Plus.position[i], Id, _column.pivot.nose_Plus.position[i].x, _column.pivot.nose_Plus.position[i].y);
                }
            }
        }
        {
            //depth
            {
                // Only the exact texts "Back" and "Front" change the face depth. Any other cell
                // has no else branch here, so depth keeps its previous value, unlike the atlas
                // choice above, which has a fallback.
                if (db.db[Id][_column.face.depth] == "Back") Set(ref _Dressing.hats[Id].face.depth, _Image._depth.back);
                else if (db.db[Id][_column.face.depth] == "Front") Set(ref _Dressing.hats[Id].face.depth, _Image._depth.front);
            }

            //disable
            {
                // Each disable flag comes from its own column; all eight are read on every row.
                db.Bool_Set(ref _Dressing.hats[Id].face.disable.head, db.db[Id][_column.face.disable.head]);
                db.Bool_Set(ref _Dressing.hats[Id].face.disable.brow, db.db[Id][_column.face.disable.brow]);
                db.Bool_Set(ref _Dressing.hats[Id].face.disable.eyes, db.db[Id][_column.face.disable.eyes]);
                db.Bool_Set(ref _Dressing.hats[Id].face.disable.eyes_Parts, db.db[Id][_column.face.disable.eyes_Parts]);
                db.Bool_Set(ref _Dressing.hats[Id].face.disable.nose, db.db[Id][_column.face.disable.nose]);
                db.Bool_Set(ref _Dressing.hats[Id].face.disable.beard, db.db[Id][_column.face.disable.beard]);
                db.Bool_Set(ref _Dressing.hats[Id].face.disable.mouth, db.db[Id][_column.face.disable.mouth]);
                db.Bool_Set(ref _Dressing.hats[Id].face.disable.face_Plus, db.db[Id][_column.face.disable.face_Plus]);
            }

            //brow
            db.Enable_Color_Set(ref _Dressing.hats[Id].face.brow.color_.lock_, ref _Dressing.hats[Id].face.brow.color_.value, Id, _column.face.brow._lock, _column.face.brow.color);
        }
        {
            //position
            {
                // Slot position and slot pivot values are always parsed, with no lock column
                // guarding them.
                db.Float_Parse(db.db[Id][_column.slot.position.x], out _Dressing.hats[Id].slot.position.x);
                db.Float_Parse(db.db[Id][_column.slot.position.y], out _Dressing.hats[Id].slot.position.y);
            }

            //pivot
            {
                // Upper, hair and hat pivots of the slot each read the y column Column_ assigned
                // to them.
                db.Float_Parse(db.db[Id][_column.slot.pivot.upper.y], out _Dressing.hats[Id].slot.pivot.upper.y);
                db.Float_Parse(db.db[Id][_column.slot.pivot.hair.y], out _Dressing.hats[Id].slot.pivot.hair.y);
                db.Float_Parse(db.db[Id][_column.slot.pivot.hat.y], out _Dressing.hats[Id].slot.pivot.hat.y);
            }

            //sprite
            {
                // The head sprite name is copied as raw text, without the str_Underline check used
                // for hat slots.
                _Dressing.hats[Id].slot.sprite.head.sprite_Name = db.db[Id][_column.slot.sprite.head.sprite_Name];
                db.Bool_Set(ref _Dressing.hats[Id].slot.sprite.head.standard_Joint, db.db[Id][_column.slot.sprite.head.standard_Joint]);
                {
                    //atlas
                    {
                        // The hair atlas is picked by exact, case-sensitive string matches. There
                        // is no final else, so a cell matching none of the seven names leaves the
                        // atlas field unchanged.
                        if (db.db[Id][_column.slot.sprite.hair.atlas] == "Male") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.male);
                        else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Middle_Common") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female.middle.common);
                        else if(db.db[Id][_column.slot.sprite.hair.atlas]== "Female_Middle_Other") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female.middle.other);
                        else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Short") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female._short);
                        else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Long") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female._long);
                        else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Female_Other") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.female.other);
                        else if (db.db[Id][_column.slot.sprite.hair.atlas] == "Small") Set(ref _Dressing.hats[Id].slot.sprite.hair.atlas, _Dressing._hair.altas.small);

                    }

                    //upper
                    db.Enable_String_Set(ref _Dressing.hats[Id].slot.sprite.hair.upper.enable, ref _Dressing.hats[Id].slot.sprite.hair.upper.sprite_Name, Id, _column.slot.sprite.hair.upper);

                    //lower
                    db.Enable_String_Set(ref _Dressing.hats[Id].slot.sprite.hair.lower.enable, ref _Dressing.hats[Id].slot.sprite.hair.lower.sprite_Name, Id, _column.slot.sprite.hair.lower);

                    //back
                    db.Enable_String_Set(ref _Dressing.hats[Id].slot.sprite.hair.back.enable, ref _Dressing.hats[Id].slot.sprite.hair.back.sprite_Name, Id, _column.slot.sprite.hair.back);
                }
            }
        }
        {
            // The two portrait values are parsed last, from the two final columns in the map.
            db.Float_Parse(db.db[Id][_column.portrait.sprite_Height], out _Dressing.hats[Id].portrait.sprite_Height);
            db.Float_Parse(db.db[Id][_column.portrait.position_Offset_X], out _Dressing.hats[Id].portrait.position_Offset_X);
        }
    }

    /// <summary>
    /// Holds CSV column indices, not values: every int field is an index into a row of db.db, set
    /// by Column_. The nesting mirrors the shape of the hat record, so each field sits at the same
    /// path as the record field it feeds.
    /// </summary>
    class _Column
    {
        /// <summary>
        /// Five column indices; Column_ fills them with Orders before any other column is assigned.
        /// </summary>
        public int[] name = new int[5];

        public int price;
        public int data_Name;
        public int altas;
        /// <summary>
        /// One column group per hat slot, created by Column_ with _Dressing._hat.number entries.
        /// </summary>
        public Hats[] hats;
        public Hair hair = new Hair();

        /// <summary>
        /// Pivot columns for the face parts; the lock column decides whether Progress_ reads the
        /// eleven pivot values at all.
        /// </summary>
        public Pivot pivot = new Pivot();

        public Face face = new Face();

        public Slot slot = new Slot();

        public Portrait portrait = new Portrait();

        public class Hair
        {
            public int common;
            public int cover_Change;
            public int back;
        }

        /// <summary>
        /// Its nested Hair, Face and the rest are separate from the outer _Column.Hair and
        /// _Column.Face; each holds only the column indices of its own part.
        /// </summary>
        public class Pivot
        {
            public int _lock;
            public Upper upper = new Upper();
            public Hair hair = new Hair();
            public Hat hat = new Hat();
            public Face face = new Face();
            public Eyes eyes = new Eyes();
            public Nose nose = new Nose();
            public Lower lower = new Lower();
            /// <summary>
            /// Holds the nose offset column pairs, created by Column_ rather than here.
            /// </summary>
            public Nose_Plus nose_Plus = new Nose_Plus();
            public class Upper
            {
                public int y;
            }
            public class Hair
            {
                public int y;
            }
            public class Hat
            {
                public int y;
            }
            public class Face
            {
                public X x = new X();
                public class X
                {
                    public int standard;
                    public int side;
                    public int front;
                }
            }
            public class Eyes
            {
                public int y;
                public X x = new X();
                public class X
                {
                    public int standard_Interval;
                    public int side;
                }
            }
            public class Nose
            {
                public int y;
            }
            public class Lower
            {
                public int y;
            }
            public class Nose_Plus
            {
                /// <summary>
                /// Uses the file's outer Position class, which holds two column indices per nose
                /// entry.
                /// </summary>
                public Position[] position;
            }

        }

        /// <summary>
        /// Face columns: depth, the eight disable flags and the brow lock and color pair that
        /// Enable_Color_Set reads together.
        /// </summary>
        public class Face
        {
            public int depth;
            public Disable disable = new Disable();
            public Brow brow = new Brow();
            public class Disable
            {
                public int head;
                public int brow;
                public int eyes;
                public int eyes_Parts;
                public int nose;
                public int beard;
                public int mouth;
                public int face_Plus;
            }
            public class Brow
            {
                /// <summary>
                /// Column of the flag that Enable_Color_Set reads alongside the brow color column.
                /// </summary>
                public int _lock;
                public int color;
            }
        }

        /// <summary>
        /// Slot columns: position, three pivot heights and the head and hair sprite settings.
        /// </summary>
        public class Slot
        {
            /// <summary>
            /// Its Position is the nested Slot.Position, which has the same x and y shape as the
            /// outer Position used for nose offsets.
            /// </summary>
            public Position position = new Position();
            public Pivot pivot = new Pivot();
            public Sprite sprite = new Sprite();
            public class Position
            {
                public int x;
                public int y;
            }
            public class Pivot
            {
                public Upper upper = new Upper();
                public Hair hair = new Hair();
                public Hat hat = new Hat();
                public class Upper
                {
                    public int y;
                }
                public class Hair
                {
                    public int y;
                }
                public class Hat
                {
                    public int y;
                }
            }
            /// <summary>
            /// Sprite columns for the head and for the hair atlas, upper, lower and back parts.
            /// </summary>
            public class Sprite
            {
                public Head head = new Head();
                public Hair hair = new Hair();
                public class Head
                {
                    public int sprite_Name;
                    public int standard_Joint;
                }
                /// <summary>
                /// The atlas column is matched against fixed names; upper, lower and back are read
                /// as pairs of an enable flag and a sprite name.
                /// </summary>
                public class Hair
                {
                    public int atlas;
                    public int upper;
                    public int lower;
                    public int back;
                }
            }
        }

        /// <summary>
        /// The two portrait columns, the last ones Column_ assigns.
        /// </summary>
        public class Portrait
        {
            public int sprite_Height;
            public int position_Offset_X;
        }
    }

    /// <summary>
    /// Column indices for one hat slot; this is a separate type from the _Dressing.Types.Hats
    /// record that Progress_ fills.
    /// </summary>
    class Hats
    {
        public int sprite_Name;
        /// <summary>
        /// Indices of the name-flag columns for this slot, one per entry of the record's names
        /// array.
        /// </summary>
        public int[] names;
        public int color;
    }

    /// <summary>
    /// A pair of column indices, x and y, for one nose offset entry.
    /// </summary>
    class Position
    {
        public int x;
        public int y;
    }
}
