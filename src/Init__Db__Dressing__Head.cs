/*
 * Loads the head-dressing table from a CSV file into the shared _Dressing data, spreading the row
 * parsing over several frames. Init runs first: Id_ hands out consecutive ids to every head
 * variant and fixes the head count, Column_ hands out column indices in the same running way, and
 * then the CSV is read and one empty Heads entry is made per id. After that, each Progress call
 * turns the next batch of rows into Heads entries through Progress_, using the indices stored in
 * _column. Row Id of the table fills _Dressing.heads[Id], so the CSV rows must list heads in the
 * same order as Id_.
 */
using UnityEngine;

public class Init__Db__Dressing__Head : MyBehaviour
{
    /// <summary>
    /// Shared loader. It holds the parsed table in db.db, the file path and headline settings, the
    /// progress counter and the parse helpers that Progress_ calls.
    /// </summary>
    public Init__Database db;

    /// <summary>
    /// Column indices into each CSV row. Column_ fills them before any row is parsed, and Progress_
    /// reads every cell through them.
    /// </summary>
    private _Column _column = new _Column();
    /// <summary>
    /// Nested classes follow the layout of the Heads record, so each index sits at the same path as
    /// the field it fills.
    /// </summary>
    private class _Column
    {
        public int name;
        public int price;
        public int data_Name;

        public Pivot pivot = new Pivot();
        public class Pivot
        {
            public Upper upper = new Upper();
            public class Upper
            {
                public int y;
            }

            public Hair hair = new Hair();
            public class Hair
            {
                public int y;
            }

            public Hat hat = new Hat();
            public class Hat
            {
                public int y;
            }

            public Face face = new Face();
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

            public Eyes eyes = new Eyes();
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

            public Nose nose = new Nose();
            public class Nose
            {
                public int y;
            }

            public Lower lower = new Lower();
            public class Lower
            {
                public int y;
            }
        }

        public Sprite sprite = new Sprite();
        public class Sprite
        {
            public Head head = new Head();
            public class Head
            {
                public int sprite_Name;
                /// <summary>
                /// One index per head name flag. Column_ sizes this array to
                /// _Dressing._head.name.number, the same length Progress_ uses for the bool array,
                /// so index a of one matches index a of the other.
                /// </summary>
                public int[] names;
            }

            public Mouth mouth = new Mouth();
            public class Mouth
            {
                public int sprite_Name;
            }

            public Hair hair = new Hair();
            public class Hair
            {
                public int atlas;

                public Standard standard = new Standard();
                public class Standard
                {
                    public int upper;
                    public int lower;
                    public int back;
                    /// <summary>
                    /// Sized to _Dressing._hair.name.common.number in Column_. The cover names
                    /// array below has the same size.
                    /// </summary>
                    public int[] names;
                }

                public Cover cover = new Cover();
                public class Cover
                {
                    /// <summary>
                    /// Index of the cell that decides whether the cover sprites and names are
                    /// parsed at all.
                    /// </summary>
                    public int change;
                    public int upper;
                    public int lower;
                    public int back;
                    public int[] names;
                }

                public Back back = new Back();
                public class Back
                {
                    public int sprite_Name;
                    /// <summary>
                    /// Sized to _Dressing._hair.name.back.number, unlike the standard and cover
                    /// name arrays.
                    /// </summary>
                    public int[] names;
                }
            }
        }

        public Slot slot = new Slot();
        public class Slot
        {
            public Head head = new Head();
            public class Head
            {
                public int y;
            }
        }

        public Portrait portrait = new Portrait();
        public class Portrait
        {
            public int sprite_Height;
        }
    }

    /// <summary>
    /// Call order matters. Id_ must run first because the heads array and the progress total are
    /// both sized from _Dressing._id.numbers[_Dressing._type.head]. Column_ must run before any
    /// Progress call because every cell is read through _column.
    /// </summary>
    public void Init()
    {
        Id_();
        Column_();
        // Reads the head CSV into db.db, one string array per row, using the head path and
        // headline entries and the CSV split setting.
        _Database.Read(ref db.db, db._path.dressing.head, db._headline.dressing.head, _Database._split.csv);
        // One slot per head id. Each slot gets its own new Heads object, so Progress_ can write
        // into the fields of heads[Id] directly.
        _Dressing.heads = new _Dressing.Types.Heads[_Dressing._id.numbers[_Dressing._type.head]];
        for (int a = 0; a < _Dressing.heads.Length; a++)
            _Dressing.heads[a] = new _Dressing.Types.Heads();
        // Starts the frame-by-frame parse with the head count as its total.
        db.Progress__Start(_Dressing._id.numbers[_Dressing._type.head]);
    }
    /// <summary>
    /// Gives each head variant its id in call order, starting from orderer = -1, so the position of
    /// a line is the id of that variant. Moving or inserting a line changes every id after it, and
    /// the CSV rows must be reordered to match.
    /// </summary>
    private void Id_()
    {
        int orderer = -1;
        Order(ref orderer, ref _Dressing._id.head.standard);

        Order(ref orderer, ref _Dressing._id.head.hair.male.messy_Back);
        Order(ref orderer, ref _Dressing._id.head.hair.male.sapphire);
        Order(ref orderer, ref _Dressing._id.head.hair.male.leung_Kin_Fung);
        Order(ref orderer, ref _Dressing._id.head.hair.male.haibane);
        Order(ref orderer, ref _Dressing._id.head.hair.male.paine_Wong);
        Order(ref orderer, ref _Dressing._id.head.hair.male.happy_Forever);
        Order(ref orderer, ref _Dressing._id.head.hair.male.frontier);
        Order(ref orderer, ref _Dressing._id.head.hair.male.one_Dimensional);
        Order(ref orderer, ref _Dressing._id.head.hair.male.messy_Front);
        Order(ref orderer, ref _Dressing._id.head.hair.male.blend_Loose);
        Order(ref orderer, ref _Dressing._id.head.hair.male.undercut.back);
        Order(ref orderer, ref _Dressing._id.head.hair.male.undercut.up);
        Order(ref orderer, ref _Dressing._id.head.hair.male.hightop);
        Order(ref orderer, ref _Dressing._id.head.hair.male.gumby);
        Order(ref orderer, ref _Dressing._id.head.hair.male.japanese_Gangster.low);
        Order(ref orderer, ref _Dressing._id.head.hair.male.japanese_Gangster.high);
        Order(ref orderer, ref _Dressing._id.head.hair.male.chen_Zhi_Long);
        Order(ref orderer, ref _Dressing._id.head.hair.male.monk);
        Order(ref orderer, ref _Dressing._id.head.hair.male.mushroom);
        Order(ref orderer, ref _Dressing._id.head.hair.male.beryl);
        Order(ref orderer, ref _Dressing._id.head.hair.male.afro);
        Order(ref orderer, ref _Dressing._id.head.hair.male.wounded);

        Order(ref orderer, ref _Dressing._id.head.hair.male.oval_Bald_A);
        Order(ref orderer, ref _Dressing._id.head.hair.male.mohawk.fan);

        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.eyes_Jagged_Neck_Neat);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.eyes_Jagged_Neck_Sawtooth);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.eyes_Jagged_Neck_Skew);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.her_Best_Friend);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.nana_Osaki);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.fighter_Fringe);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.onee_San);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.fujoshi);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.yuri_Queen);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.lockheart_Special);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.viper);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.action_Girl);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.occult_Club_Member);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.hyuga_Hinata);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.common.villain_Secretary);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.other.gakki);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.other.untrustworthy_Attendant);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.other.dead_Mum);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.other.robot_Beryl);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.other.little_Hemp_Police);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.other.loose_Even_Neck_Skew);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.other.eighteen);
        Order(ref orderer, ref _Dressing._id.head.hair.female.middle.other.jill_Valentine);
        Order(ref orderer, ref _Dressing._id.head.hair.female._short.eyes_Jagged_Short);
        Order(ref orderer, ref _Dressing._id.head.hair.female._short.childhood_Friend);
        Order(ref orderer, ref _Dressing._id.head.hair.female._short.tomboy_Classic);
        Order(ref orderer, ref _Dressing._id.head.hair.female._short.tomboy_Deluxe);
        Order(ref orderer, ref _Dressing._id.head.hair.female._short.ocarina);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.irovelian);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.gyaru_Fringe);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.little_Hemp_Standard);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.bitch_Curls);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.tsun_Tsun_Special);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.yanki_Mullet);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.mean_Girl_Leader);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.grudge);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.hime_Cut);
        Order(ref orderer, ref _Dressing._id.head.hair.female._long.delicious_Delinquent);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.nu_Liu);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.vivian_Wong);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.eyes_Jagged_Ponytail);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.fun_Teacher);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.fantasy_Princess);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.pigtail_Double);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.twintails_Deluxe);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.meganekko);
        Order(ref orderer, ref _Dressing._id.head.hair.female.other.grandma);

        Order(ref orderer, ref _Dressing._id.head.standard_Height_9);

        Order(ref orderer, ref _Dressing._id.head.small.hair.male.monk);
        Order(ref orderer, ref _Dressing._id.head.small.hair.male.besom_Front);
        Order(ref orderer, ref _Dressing._id.head.small.hair.female.appressed.pigtail_Double_Fringe_Left);
        Order(ref orderer, ref _Dressing._id.head.small.hair.female.appressed.mushroom_Eyes_Jagged);

        Order(ref orderer, ref _Dressing._id.head.alien_Roswell);
        Order(ref orderer, ref _Dressing._id.head.skeleton.standard);
        Order(ref orderer, ref _Dressing._id.head.skeleton.sans);
        Order(ref orderer, ref _Dressing._id.head.lego);
        // The count slot is ordered last, after every variant. New variants must go above this
        // line, or they would fall outside the count used to size the heads array in Init.
        Order(ref orderer, ref _Dressing._id.numbers[_Dressing._type.head]);

        // Sized from orderer as it stands after the count slot has been ordered, so this array and
        // the heads array cover the same ids.
        _Dressing._commons[_Dressing._type.head] = new _Dressing._Common[orderer];
    }
    /// <summary>
    /// Gives each CSV column its index in call order, starting from -1. The call order must match
    /// the left-to-right column order of the file. Each array is allocated just before its Orders
    /// call so that every element receives an index, and those lengths also fix how many columns
    /// each group takes up.
    /// </summary>
    private void Column_()
    {
        int orderer = -1;
        Order(ref orderer, ref _column.name);
        Order(ref orderer, ref _column.price);
        Order(ref orderer, ref _column.data_Name);

        Order(ref orderer, ref _column.pivot.upper.y);
        Order(ref orderer, ref _column.pivot.hair.y);
        Order(ref orderer, ref _column.pivot.hat.y);
        Order(ref orderer, ref _column.pivot.face.x.standard);
        Order(ref orderer, ref _column.pivot.face.x.side);
        Order(ref orderer, ref _column.pivot.face.x.front);
        Order(ref orderer, ref _column.pivot.eyes.x.standard_Interval);
        Order(ref orderer, ref _column.pivot.eyes.x.side);
        Order(ref orderer, ref _column.pivot.eyes.y);
        Order(ref orderer, ref _column.pivot.nose.y);
        Order(ref orderer, ref _column.pivot.lower.y);

        Order(ref orderer, ref _column.sprite.head.sprite_Name);
        _column.sprite.head.names = new int[_Dressing._head.name.number];
        // Takes one index per element, so this group of columns is as wide as the head name count.
        Orders(ref orderer, ref _column.sprite.head.names);
        Order(ref orderer, ref _column.sprite.mouth.sprite_Name);

        Order(ref orderer, ref _column.sprite.hair.atlas);
        Order(ref orderer, ref _column.sprite.hair.standard.upper);
        Order(ref orderer, ref _column.sprite.hair.standard.lower);
        Order(ref orderer, ref _column.sprite.hair.standard.back);
        _column.sprite.hair.standard.names = new int[_Dressing._hair.name.common.number];
        Orders(ref orderer, ref _column.sprite.hair.standard.names);
        Order(ref orderer, ref _column.sprite.hair.cover.change);
        Order(ref orderer, ref _column.sprite.hair.cover.upper);
        Order(ref orderer, ref _column.sprite.hair.cover.lower);
        Order(ref orderer, ref _column.sprite.hair.cover.back);
        _column.sprite.hair.cover.names = new int[_Dressing._hair.name.common.number];
        Orders(ref orderer, ref _column.sprite.hair.cover.names);
        Order(ref orderer, ref _column.sprite.hair.back.sprite_Name);
        _column.sprite.hair.back.names = new int[_Dressing._hair.name.back.number];
        // After this group, the slot and portrait columns follow. A change to any name count
        // shifts the indices of every column after it.
        Orders(ref orderer, ref _column.sprite.hair.back.names);

        Order(ref orderer, ref _column.slot.head.y);

        Order(ref orderer, ref _column.portrait.sprite_Height);
    }

    /// <summary>
    /// Parses up to _progress.per_Frame rows per call, starting at db.progress. For example, with
    /// progress 10 and per_Frame 5 it handles rows 10 to 14. The loop bounds are fixed from
    /// db.progress when the call starts. The loop returns early as soon as Progress__Check_Length
    /// reports true, which stops it from running past the last row.
    /// </summary>
    public void Progress()
    {
        int progress = db.progress;
        int frame = progress + db._progress.per_Frame;
        for (int a = progress; a < frame; a++)
        {
            Progress_(a);
            if (db.Progress__Check_Length())
                return;
        }
    }
    /// <summary>
    /// Fills _Dressing.heads[Id] from row Id of db.db. Every cell is found through the indices in
    /// _column, so this method depends on Column_ having run.
    /// </summary>
    private void Progress_(int Id)
    {
        Set(ref _Dressing.heads[Id]._common.data_Name, db.db[Id][_column.data_Name]);
        db.Price_Set(db.db[Id][_column.price], ref _Dressing.heads[Id]._common.price);
        // Registered only after data_Name and price have been written, so the common-table entry
        // holds them.
        _Dressing._commons[_Dressing._type.head][Id] = _Dressing.heads[Id]._common;

        // float.TryParse writes 0 when a cell is empty or cannot be parsed, so a bad cell gives a
        // zero offset rather than an error. It parses using the invariant culture.
        db.Float_Parse(db.db[Id][_column.pivot.upper.y], out _Dressing.heads[Id].pivot.upper.y);
        db.Float_Parse(db.db[Id][_column.pivot.hair.y], out _Dressing.heads[Id].pivot.hair.y);
        db.Float_Parse(db.db[Id][_column.pivot.hat.y], out _Dressing.heads[Id].pivot.hat.y);
        db.Float_Parse(db.db[Id][_column.pivot.face.x.standard], out _Dressing.heads[Id].pivot.face.x.standard);
        db.Float_Parse(db.db[Id][_column.pivot.face.x.side], out _Dressing.heads[Id].pivot.face.x.side);
        db.Float_Parse(db.db[Id][_column.pivot.face.x.front], out _Dressing.heads[Id].pivot.face.x.front);
        db.Float_Parse(db.db[Id][_column.pivot.eyes.x.standard_Interval], out _Dressing.heads[Id].pivot.eyes.x.standard_Interval);
        db.Float_Parse(db.db[Id][_column.pivot.eyes.x.side], out _Dressing.heads[Id].pivot.eyes.x.side);
        db.Float_Parse(db.db[Id][_column.pivot.eyes.y], out _Dressing.heads[Id].pivot.eyes.y);
        db.Float_Parse(db.db[Id][_column.pivot.nose.y], out _Dressing.heads[Id].pivot.nose.y);
        db.Float_Parse(db.db[Id][_column.pivot.lower.y], out _Dressing.heads[Id].pivot.lower.y);

        // The head sprite name, followed by one flag per head name. The flags are read with the
        // column indices stored at the same position a.
        db.String_Set(ref _Dressing.heads[Id].sprite.head.sprite_Name, db.db[Id][_column.sprite.head.sprite_Name]);
        _Dressing.heads[Id].sprite.head.names = new bool[_Dressing._head.name.number];
        for (int a = 0; a < _Dressing.heads[Id].sprite.head.names.Length; a++)
            db.Bool_Set(ref _Dressing.heads[Id].sprite.head.names[a], db.db[Id][_column.sprite.head.names[a]]);

        db.String_Set(ref _Dressing.heads[Id].sprite.mouth.sprite_Name, db.db[Id][_column.sprite.mouth.sprite_Name]);

        // Maps the atlas cell to an atlas value by exact, case-sensitive comparison. Any other
        // text, including an empty cell, matches no branch and leaves the atlas field as it was.
        if (db.db[Id][_column.sprite.hair.atlas] == "Male")
            Set(ref _Dressing.heads[Id].sprite.hair.atlas, _Dressing._hair.altas.male);
        else if (db.db[Id][_column.sprite.hair.atlas] == "Female_Middle_Common")
            Set(ref _Dressing.heads[Id].sprite.hair.atlas, _Dressing._hair.altas.female.middle.common);
        else if (db.db[Id][_column.sprite.hair.atlas] == "Female_Middle_Other")
            Set(ref _Dressing.heads[Id].sprite.hair.atlas, _Dressing._hair.altas.female.middle.other);
        else if (db.db[Id][_column.sprite.hair.atlas] == "Female_Short")
            Set(ref _Dressing.heads[Id].sprite.hair.atlas, _Dressing._hair.altas.female._short);
        else if (db.db[Id][_column.sprite.hair.atlas] == "Female_Long")
            Set(ref _Dressing.heads[Id].sprite.hair.atlas, _Dressing._hair.altas.female._long);
        else if (db.db[Id][_column.sprite.hair.atlas] == "Female_Other")
            Set(ref _Dressing.heads[Id].sprite.hair.atlas, _Dressing._hair.altas.female.other);
        else if (db.db[Id][_column.sprite.hair.atlas] == "Small")
            Set(ref _Dressing.heads[Id].sprite.hair.atlas, _Dressing._hair.altas.small);

        // These calls take the row Id and the column index instead of the cell text, so
        // Enable_String_Set reads the cell itself. It fills both an enable flag and a sprite name
        // for each hair part.
        db.Enable_String_Set(ref _Dressing.heads[Id].sprite.hair.standard.upper.enable, ref _Dressing.heads[Id].sprite.hair.standard.upper.sprite_Name, Id, _column.sprite.hair.standard.upper);
        db.Enable_String_Set(ref _Dressing.heads[Id].sprite.hair.standard.lower.enable, ref _Dressing.heads[Id].sprite.hair.standard.lower.sprite_Name, Id, _column.sprite.hair.standard.lower);
        db.Enable_String_Set(ref _Dressing.heads[Id].sprite.hair.standard.back.enable, ref _Dressing.heads[Id].sprite.hair.standard.back.sprite_Name, Id, _column.sprite.hair.standard.back);
        // A fresh flag array on every call, sized by the common hair name count, which is the same
        // count Column_ used for the standard name columns.
        _Dressing.heads[Id].sprite.hair.standard.names = new bool[_Dressing._hair.name.common.number];
        for (int a = 0; a < _Dressing.heads[Id].sprite.hair.standard.names.Length; a++)
            db.Bool_Set(ref _Dressing.heads[Id].sprite.hair.standard.names[a], db.db[Id][_column.sprite.hair.standard.names[a]]);
        db.Bool_Set(ref _Dressing.heads[Id].sprite.hair.cover.change, db.db[Id][_column.sprite.hair.cover.change]);
        // The cover sprites and the cover names array are parsed only when the change cell sets
        // the flag. Otherwise they keep whatever the new Heads object started with, and the cover
        // columns of that row are ignored.
        if (_Dressing.heads[Id].sprite.hair.cover.change)
        {
            db.Enable_String_Set(ref _Dressing.heads[Id].sprite.hair.cover.upper.enable, ref _Dressing.heads[Id].sprite.hair.cover.upper.sprite_Name, Id, _column.sprite.hair.cover.upper);
            db.Enable_String_Set(ref _Dressing.heads[Id].sprite.hair.cover.lower.enable, ref _Dressing.heads[Id].sprite.hair.cover.lower.sprite_Name, Id, _column.sprite.hair.cover.lower);
            db.Enable_String_Set(ref _Dressing.heads[Id].sprite.hair.cover.back.enable, ref _Dressing.heads[Id].sprite.hair.cover.back.sprite_Name, Id, _column.sprite.hair.cover.back);
            _Dressing.heads[Id].sprite.hair.cover.names = new bool[_Dressing._hair.name.common.number];
            for (int a = 0; a < _Dressing.heads[Id].sprite.hair.cover.names.Length; a++)
                db.Bool_Set(ref _Dressing.heads[Id].sprite.hair.cover.names[a], db.db[Id][_column.sprite.hair.cover.names[a]]);
        }
        // The back hair reads its enable flag and sprite name from the single back sprite_Name
        // column. Its flag array is sized by the back name count, not the common one.
        db.Enable_String_Set(ref _Dressing.heads[Id].sprite.hair.back.enable, ref _Dressing.heads[Id].sprite.hair.back.sprite_Name, Id, _column.sprite.hair.back.sprite_Name);
        _Dressing.heads[Id].sprite.hair.back.names = new bool[_Dressing._hair.name.back.number];
        for (int a = 0; a < _Dressing.heads[Id].sprite.hair.back.names.Length; a++)
            db.Bool_Set(ref _Dressing.heads[Id].sprite.hair.back.names[a], db.db[Id][_column.sprite.hair.back.names[a]]);

        // The head slot y offset and the portrait sprite height are the last two columns of the
        // row, parsed the same way as the pivot values.
        db.Float_Parse(db.db[Id][_column.slot.head.y], out _Dressing.heads[Id].slot.head.y);

        db.Float_Parse(db.db[Id][_column.portrait.sprite_Height], out _Dressing.heads[Id].portrait.sprite_Height);
    }
}
