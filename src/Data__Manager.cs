/*
 * Builds and resolves save-data paths and decides at startup whether the auto-save world is loaded
 * or a new world is generated. Init must run first, because Init__Key composes the directory and
 * file-head strings that every path builder later concatenates. Init__Chart reads the saved world
 * size when the gating conditions pass. It then fills in defaults for a new world, copies the size
 * into the tile manager and sizes the loading bar. Init__Chart__Set later chooses the load or
 * new-data init step from the same init_Is_Data flag. The remaining methods read and write small
 * comma- or semicolon-separated text files for world size, player position, toolbar slots,
 * dressing and single integers.
 */
using System;
using System.IO;
using UnityEngine;

public class Data__Manager : MyBehaviour
{
    public Manager mag;
    public Data__New _new;
    public Data__Load load;
    public Data__Copy copy;
    public Data__Delete delete;
    public Data__Write write;
    public Data__Snapshot snapshot;
    public Data__Unlock unlock;

    public _Key       _key           = new _Key();
    public _Progress  _progress      = new _Progress();

    public Temp_World_Size     temp_World_Size     = new Temp_World_Size();

    public Auto_Save auto_Save       = new Auto_Save();

    /// <summary>
    /// Set once in Init__Chart. It is true only when the common conditions hold and the saved
    /// world-size file parsed; it selects load versus new generation in both Init__Chart__World_New
    /// and Init__Chart__Set.
    /// </summary>
    bool               init_Is_Data;
    public FileInfo[]  files;

    /// <summary>
    /// Reset to zero by Init__Chart__Set when a new world is about to be created; NonSerialized
    /// keeps it out of Unity serialization and the Inspector.
    /// </summary>
    [NonSerialized] public int step;
    int depth;

    [NonSerialized] public int progress;
    [NonSerialized] public int progress_Length;

    /// <summary>
    /// Init__Key runs before the sub-component inits and Init__Chart because the path builders
    /// depend on the directory and head strings it composes.
    /// </summary>
    public void Init()
    {
        Init__Key();

        _new    .Init();
        load    .Init();
        copy    .Init();
        delete  .Init();
        write   .Init();
        snapshot.Init();

        Init__Chart();
    }

    //=== [ Path ] ===

    void Init__Key()
    {
        // Creation directory is the local save root plus "/Creation", and the world root appends
        // "/World" to that, so the order of these two lines matters.
        Set(ref _key.directory.creation, _Path.local.save + _key.directory.name.creation);
        Set(ref _key.directory.world   , _key.directory.creation + _key.directory.name.world);

        // Each head becomes its name plus "___", e.g. "Common___", which File__Path_ prefixes to
        // every file name and Term__Filename__Head__Same compares against.
        Set(ref _key.file.head.common, _key.file.head.name.common + _key.file.head.name.underline);
        Set(ref _key.file.head.area  , _key.file.head.name.area   + _key.file.head.name.underline);
        Set(ref _key.file.head.state , _key.file.head.name.state  + _key.file.head.name.underline);
    }

    //=== [ Init Data Chart ] ===

    void Init__Chart()
    {
        // auto_Save is readonly with no initializer, so it keeps the int default of 0; every
        // auto-save path in this class uses that same directory id.
        int    Id   = _key.id.auto_Save;
        string path = File__Path__World_Size(Id);

        // On success this call also overwrites Global.world.size with the saved width and height,
        // so the copy into mag.tile.world_Size below reflects the loaded world.
        Set(ref init_Is_Data, Term__Init__Chart__Load(path));

        Init__Chart__World_New();

        // At this point Global.world.size holds either the loaded size, a size the player
        // selected, or the standard defaults from Init__Chart__World_New.
        Set(ref mag.tile.world_Size.width , Global.world.size.width);
        Set(ref mag.tile.world_Size.height, Global.world.size.height);
        // The int cast truncates: a height of 200 with a rate of 0.35 gives a horizon of 70.
        Set(ref mag.tile.world_Size.horizon, (int)(mag.tile.world_Size.height * mag.tile.world_Size.horizon_Height_Rate));

        Zero(ref mag.ui.loading.progress);

        // 指定した世界の大きさの横ピクセル数 * 3 は、World__Tile の 3D 地形生成処理と往復してもらう数を指定しています。
        // 地形から明暗を決めるための処理でスムージングをかける際に、一度別の世界座標の格納用変数 map に値を格納しています。
        // スムージング完了後に map の値を反映するための、もう一度の往復が必要です。

        Set(ref mag.ui.loading.progress_Max, mag.init._step.end + mag.tile.display_Size.width + mag.tile.world_Size.width * 3);

        // Must run after progress_Max is assigned, since it adds to that value rather than
        // replacing it.
        Init__Chart__Loading_Percentage__World_Generate();
    }
    bool Term__Init__Chart__Load(string Path)
    {
        // The leading true only aligns the && chain; short-circuiting means the world-size
        // directory check and file read happen only when the common conditions pass.
        if(true
        && Term__Init__Chart__Load__Common()
        && Term__Init__Chart__Load__World_Size(Path))
        {
            return true;
        }
        return false;
    }
    bool Term__Init__Chart__Load__Common()
    {
        // Loading is refused while the initing PlayerPrefs key exists, before the tutorial is
        // finished, or while the tutorial is in review.
        return true
        && !PlayerPrefs_HasKey(Global._data_Name.initing)
        && Global.tutorial.is_Finished
        && !Global.tutorial.is_Review;
    }
    bool Term__Init__Chart__Load__World_Size(string Path)
    {
        // Stores the auto-save directory in _key.directory.path as a side effect, so other code
        // reading that field after Init sees it only if the common conditions passed.
        Set(ref _key.directory.path, Directory__New(_key.id.auto_Save));
        if(Directory_Exist(_key.directory.path))
        {
            // If the file is missing or malformed, this returns false and leaves Global.world.size
            // unchanged.
            return Term__World_Size(ref Global.world.size.width, ref Global.world.size.height, Path);
        }
        return false;
    }
    /// <summary>
    /// Runs only for a new world. Defaults apply only when no size was selected, and the selection
    /// flag is then cleared so the next new world falls back to defaults unless chosen again.
    /// </summary>
    void Init__Chart__World_New()
    {
        if(!init_Is_Data)
        {
            // 新規作成かつ世界の大きさを指定していない場合はデフォルト値を指定する。

            if(!Global.world.size.is_Select)
            {
                // A finished, non-review tutorial gets plane terrain; otherwise nature terrain is
                // used.
                if(Global.tutorial.is_Finished && !Global.tutorial.is_Review)
                {
                    Set(ref Global.world.terrain, mag.ui.menu.world._new._terrain.id.plane);
                }
                else
                {
                    Set(ref Global.world.terrain, mag.ui.menu.world._new._terrain.id.nature);
                }

                Set(ref Global.world.geology   , mag.ui.menu.world._new._geology  .id   .grass .light);
                
                Set(ref Global.world.size.width , mag.tile.world_Size.standard.width);
                Set(ref Global.world.size.height, mag.tile.world_Size.standard.height);
            }
            False(ref Global.world.size.is_Select);
        }
    }
    void Init__Chart__Loading_Percentage__World_Generate()
    {
        // Nature terrain adds extra generation work to the loading bar: with a world width of 100,
        // common geology adds 2700 and volcano geology adds 1800; any other geology adds nothing.
        if(!init_Is_Data && Global.world.terrain == mag.ui.menu.world._new._terrain.id.nature)
        {
            int a = 0;
            if     (_new.Term__Geology__Common()) { Set(ref a, mag.tile.world_Size.width * 27); }
            else if(_new.Term__Geology__Volcano()) { Set(ref a, mag.tile.world_Size.width * 18); }

            mag.ui.loading.progress_Max += a;
        }
    }
    /// <summary>
    /// Called after Init; with saved data the init step jumps to data loading, otherwise the
    /// loading label is switched to the new-data text and this manager's step counter restarts at
    /// zero.
    /// </summary>
    public void Init__Chart__Set()
    {
        if(init_Is_Data)
        {
            Set(ref mag.init.step, mag.init._step.data_Load);
        }
        else
        {
            Language_Text(ref mag.ui.loading.text_Labels, mag.init._text.data_New, -1);

            Zero(ref step);
            Set (ref mag.init.step, mag.init._step.data_New);
        }
    }

    //========= Path 作成开始 =========

    //=== [ Directory ] ===

    public string Directory__New(int Id)
    {
        // Example: id 3 yields the world root, the slash symbol, then "3".
        return _key.directory.world + str_Symbol_Slash + Id.ToString();
    }

    /// <summary>
    /// Allocates a fresh array of roots_Number entries, with index 0 for Id_1 and index 1 for Id_2;
    /// File__Paths_ reads these by index, so it must be called first.
    /// </summary>
    public void Directorys__New(int Id_1, int Id_2)
    {
        _key.directory.paths = new string[_key.roots_Number];

        int x = 0;
        {
            Set(ref _key.directory.paths[x], Directory__New(Id_1));
            x++;

            Set(ref _key.directory.paths[x], Directory__New(Id_2));
            x++;
        }
    }

    //=== [ World Size ] ===

    string File__Path_(int Id, string Name)
    {
        // Result is directory, slash, "Common___" plus the file name, then the txt suffix, e.g.
        // ".../World/0" + slash + "Common___World_Size" + suffix.
        string str = Directory__New(Id);
        String_Add(ref str, str_Symbol_Slash + _key.file.head.common + Name + str_Txt);

        return str;
    }

    public string File__Path__World_Size(int Id)
    {
        return File__Path_(Id, _key.file.name.world_Size);
    }

    public string File__Path__Player_Position(int Id)
    {
        return File__Path_(Id, _key.file.name.player_Position);
    }

    public string File__Path__Block_Slot(int Id)
    {
        return File__Path_(Id, _key.file.name.block_Slot);
    }

    public string File__Path__Dressing(int Id)
    {
        return File__Path_(Id, _key.file.name.dressing);
    }

    public string File__Path__Background(int Id)
    {
        return File__Path_(Id, _key.file.name.background);
    }

    public string File__Path__Period(int Id)
    {
        return File__Path_(Id, _key.file.name.period);
    }

    public string File__Path__Weather(int Id)
    {
        return File__Path_(Id, _key.file.name.weather);
    }

    //=== [ Directory ] ===

    void File__Paths_(ref string[] Paths, string Name)
    {
        // Paths[i] pairs with _key.directory.paths[i], so Paths must be no longer than that array
        // or indexing throws.
        for(int i=0; i<Paths.Length; i++)
        {
            Set(ref Paths[i], _key.directory.paths[i] + str_Symbol_Slash + _key.file.head.common + Name + str_Txt);
        }
    }

    public void File__Paths__World_Size(ref string[] Paths)
    {
        File__Paths_(ref Paths, _key.file.name.world_Size);
    }

    public void File__Paths__Player_Position(ref string[] Paths)
    {
        File__Paths_(ref Paths, _key.file.name.player_Position);
    }

    public void File__Paths__Block_Slot(ref string[] Paths)
    {
        File__Paths_(ref Paths, _key.file.name.block_Slot);
    }

    public void File__Paths__Dressing(ref string[] Paths)
    {
        File__Paths_(ref Paths, _key.file.name.dressing);
    }

    public void File__Paths__Background(ref string[] Paths)
    {
        File__Paths_(ref Paths, _key.file.name.background);
    }

    public void File__Paths__Period(ref string[] Paths)
    {
        File__Paths_(ref Paths, _key.file.name.period);
    }

    public void File__Paths__Weather(ref string[] Paths)
    {
        File__Paths_(ref Paths, _key.file.name.weather);
    }

    //========= Path 作成终了 =========

    //========= 判定开始 =========

    public bool Term__World_Size(ref int Width, ref int Height, string Path)
    {
        if(File_Exist(Path))
        {
            string text = File_Read_Text(Path);
            string[] str = String_Resolve(text, chr_Comma);

            if(str.Length >= 2)
            {
                int i = 0;
                int j = 0;

                if(!Term_Int_Parse(ref i, str[0])) { return false; }
                if(!Term_Int_Parse(ref j, str[1])) { return false; }

                Set(ref Width , i);
                Set(ref Height, j);

                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Same format and failure rules as Term__World_Size, for tile coordinates.
    /// </summary>
    public bool Term__Player_Position(ref int X, ref int Y, string Path)
    {
        if(File_Exist(Path))
        {
            string text = File_Read_Text(Path);
            string[] str = String_Resolve(text, chr_Comma);

            if(str.Length >= 2)
            {
                int i = 0;
                int j = 0;

                if(!Term_Int_Parse(ref i, str[0])) { return false; }
                if(!Term_Int_Parse(ref j, str[1])) { return false; }

                Set(ref X, i);
                Set(ref Y, j);
                
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// int.TryParse with default styles accepts surrounding whitespace in the whole file text; on a
    /// missing file or a parse failure Int is unchanged and false is returned.
    /// </summary>
    public bool Term__Int(ref int Int, string Path)
    {
        if(File_Exist(Path))
        {
            string text = File_Read_Text(Path);
            int i = 0;
            if(int.TryParse(text, out i))
            {
                Set(ref Int, i);
                
                return true;
            }
        }
        return false;
    }

    //========= File/Save Processing Start =========

    public void File__Save__World_Size(int Width, int Height, string Path)
    {
        string text = string.Empty;
        String_Add(ref text, Width.ToString());
        String_Add(ref text, str_Comma);
        String_Add(ref text, Height.ToString());

        File_Write_Text(Path, text);
    }

    public void File__Save__Player_Position(int X, int Y, string Path)
    {
        string text = string.Empty;
        String_Add(ref text, X.ToString());
        String_Add(ref text, str_Comma);
        String_Add(ref text, Y.ToString());

        File_Write_Text(Path, text);
    }

    public void File__Save__Int(int Int, string Path)
    {
        string str = Int.ToString();
        File_Write_Text(Path, str);
    }
    public void File__Save__Int__New(string Path)
    {
        File__Save__Int(0, Path);
    }

    /// <summary>
    /// Every toolbar slot object gets the empty tile's data name, joined by semicolons; e.g. three
    /// slots give "name;name;name".
    /// </summary>
    public void File__Save__Block_Slot__New(string Path)
    {
        string[] str = new string[mag.ui.gameplay.toolbar.slot_Objs.Length];
        for(int i=0; i<str.Length; i++)
        {
            Set(ref str[i], _Tile.tiles[_Tile.id.empty].data_Name);
        }
        string _str = String_Merge(str, str_Semicolon);

        File_Write_Text(Path, _str);
    }

    public void File__Save__Dressing__New(string Path)
    {
        File_Write_Text(Path, Dressing__New());
    }

    /// <summary>
    /// Same as Term__Int but with no success result; callers cannot tell a failed load from an
    /// unchanged value.
    /// </summary>
    public void File__Load__Int(ref int Int, string Path)
    {
        if(File_Exist(Path))
        {
            string text = File_Read_Text(Path);
            int i = 0;
            if(int.TryParse(text, out i))
            {
                Set(ref Int, i);
            }
        }
    }

    /// <summary>
    /// Each entry is written at the index of its type id, so the merged order follows the type ids,
    /// not the order of these calls; every type uses its default id.
    /// </summary>
    public string Dressing__New()
    {
        string[] _str = new string[_Dressing._type.number];

        Dressing__New_(ref _str, _Dressing._type.face    , _Dressing.faces                [_Dressing._id._defaults[_Dressing._type.face    ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type.head    , _Dressing.heads                [_Dressing._id._defaults[_Dressing._type.head    ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type.hat     , _Dressing.hats                 [_Dressing._id._defaults[_Dressing._type.hat     ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type.body    , _Dressing.bodys                [_Dressing._id._defaults[_Dressing._type.body    ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type.handheld, _Dressing.handhelds            [_Dressing._id._defaults[_Dressing._type.handheld]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type._color.head   , _Dressing._color.heads   [_Dressing._id._defaults[_Dressing._type._color.head   ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type._color.body   , _Dressing._color.bodys   [_Dressing._id._defaults[_Dressing._type._color.body   ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type._color.hair   , _Dressing._color.hairs   [_Dressing._id._defaults[_Dressing._type._color.hair   ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type._color.eyeball, _Dressing._color.eyeballs[_Dressing._id._defaults[_Dressing._type._color.eyeball]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type._color.eyelid , _Dressing._color.eyelids [_Dressing._id._defaults[_Dressing._type._color.eyelid ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type._color.nose  , _Dressing._color.noses   [_Dressing._id._defaults[_Dressing._type._color.nose  ]]._common.data_Name);
        Dressing__New_(ref _str, _Dressing._type._color.mouth , _Dressing._color.mouths  [_Dressing._id._defaults[_Dressing._type._color.mouth ]]._common.data_Name);

        return String_Merge(_str, str_Comma);
    }

    /// <summary>
    /// Produces "key:name" for one type, the same entry format Save__Dressing writes.
    /// </summary>
    void Dressing__New_(ref string[] Datas, int Type, string Data_Name)
    {
        Set(ref Datas[Type], _Dressing.data_Keys[Type] + str_Colon + Data_Name);
    }

    //========= File/Save Processing End =========

    public void Auto_Save__Player_Position()
    {
        // FloorToInt maps world position to a tile index, rounding negatives down: x of -0.5 tiles
        // becomes -1, not 0.
        int x = Mathf.FloorToInt(mag.player.phy.position.world.x / _Tile.pixel_Size);
        int y = Mathf.FloorToInt(mag.player.phy.position.world.y / _Tile.pixel_Size);
        {
            // x goes through Value_Loop with the world width before it is compared and saved; y
            // does not.
            Value_Loop(ref x, mag.tile.world_Size.width);
        }

        // The file is rewritten only when the tile changes. The cache starts at (0,0), so a first
        // position of (0,0) writes nothing.
        if
        (
            x != auto_Save.player_Position.x ||
            y != auto_Save.player_Position.y
        )
        {
            Set(ref auto_Save.player_Position.x, x);
            Set(ref auto_Save.player_Position.y, y);

            string path = File__Path__Player_Position(_key.id.auto_Save);

            File__Save__Player_Position(x, y, path);
        }
    }

    /// <summary>
    /// Each slot stores its tile data name, joined by semicolons; a string-type tile whose text is
    /// exactly one character gets ",c" appended, e.g. "name;name,A;name".
    /// </summary>
    public void Save__Block_Slot()
    {
        string path = File__Path__Block_Slot(_key.id.auto_Save);
        string[] _str = new string[mag.ui.gameplay.toolbar.slots.Length];
        for(int i=0; i<_str.Length; i++)
        {
            Set(ref _str[i], _Tile.tiles[mag.ui.gameplay.toolbar.slots[i].tile_id].data_Name);
            if
            (
                _Tile.tiles[mag.ui.gameplay.toolbar.slots[i].tile_id].type == _Tile.type._string &&
                mag.ui.gameplay.toolbar.slots[i]._string != string.Empty                         &&
                mag.ui.gameplay.toolbar.slots[i]._string.Length == 1
            ) { String_Add(ref _str[i], str_Comma + mag.ui.gameplay.toolbar.slots[i]._string); }
        }
        string str_ = String_Merge(_str, str_Semicolon);
        File_Write_Text(path, str_);
    }

    /// <summary>
    /// Mirrors Dressing__New but uses the player's current dressing id per type instead of the
    /// defaults.
    /// </summary>
    public void Save__Dressing()
    {
        string path = File__Path__Dressing(_key.id.auto_Save);
        string[] _str = new string[_Dressing._type.number];
        for(int i=0; i<_str.Length; i++)
        {
            Set(ref _str[i], _Dressing.data_Keys[i] + str_Colon + _Dressing._commons[i][mag.player.dressing_Id[i]].data_Name);
        }
        string str_ = String_Merge(_str, str_Comma);
        File_Write_Text(path, str_);
    }

    public bool Term__Filename__Tile(string Filename)
    {
        // Tile data files are txt files whose names start with the area or state head, e.g.
        // "Area___..." or "State___...".
        if(Filename.EndsWith(str_Txt))
        {
            if(Term__Filename__Head__Same(Filename, _key.file.head.area  )) { return true; }
            if(Term__Filename__Head__Same(Filename, _key.file.head.state )) { return true; }
        }
        return false;
    }

    public bool Term__Filename__Area(string Filename)
    {
        if(Filename.EndsWith(str_Txt)                               &&
           Term__Filename__Head__Same(Filename, _key.file.head.area)) { return true; }

        return false;
    }

    public bool Term__Filename__State(string Filename)
    {
        if(Filename.EndsWith(str_Txt)                               &&
           Term__Filename__Head__Same(Filename, _key.file.head.state)) { return true; }

        return false;
    }

    /// <summary>
    /// The length check comes first so Substring cannot throw on names shorter than the head; the
    /// comparison is an exact, case-sensitive prefix match.
    /// </summary>
    public bool Term__Filename__Head__Same(string Filename, string File_Head)
    {
        if
        (
            Filename.Length >= File_Head.Length &&
            Filename.Substring(0, File_Head.Length) == File_Head
        ) { return true; }

        return false;
    }

    //========= Structure Definition Processing Start =========

    public class _Key
    {
        public Id id = new Id();
        public Directory directory = new Directory();
        public File file = new File();

        /// <summary>
        /// Directorys__New sizes _key.directory.paths from this count, replacing the two-element
        /// array the Directory class starts with.
        /// </summary>
        public readonly int roots_Number = 2;

        //=== [ ID ] ===

        public class Id
        {
            /// <summary>
            /// Readonly with no initializer, so it is always the int default in every instance.
            /// </summary>
            public readonly int auto_Save;
            public int temp;
        }

        //=== [ Directory ] ===

        public class Directory
        {
            public string path;

            public string creation;
            public string world;

            public Name name = new Name();

            public string[] paths = new string[2];

            public class Name
            {
                public readonly string creation = "/Creation";
                public readonly string world = "/World";
            }
        }

        //=== [ File ] ===

        public class File
        {
            public Head head = new Head();
            public Name name = new Name();

            public class Head
            {
                public string common;
                public string area;
                public string state;

                public Name name = new Name();

                public class Name
                {
                    public readonly string common    = "Common";
                    public readonly string area      = "Area";
                    public readonly string state     = "State";

                    public readonly string underline = "___";
                }
            }

            public class Name
            {
                public readonly string world_Size = "World_Size";
                public readonly string player_Position = "Player_Position";
                public readonly string block_Slot = "Block_Slot";
                public readonly string dressing = "Dressing";

                public readonly string background = "Background";
                public readonly string period = "Period";
                public readonly string weather = "Weather";

                public readonly string title = "Title";
            }
        }
    }

    /// <summary>
    /// Fixed per-operation counts, readonly so they cannot change after construction.
    /// </summary>
    public class _Progress
    {
        public Per_Frame per_Frame = new Per_Frame();

        public class Per_Frame
        {
            public readonly int write   = 30;
            public readonly int read    = 100;
            public readonly int delete  = 50;
            public readonly int resize  = 30;

            public readonly int tile    = 150;

            public readonly int transfer = 30;   // PC 性能が不足している場合は 100

            public readonly int generate_Land_Standard = 60;
        }
    }

    public class Temp_World_Size
    {
        public int width;
        public int height;
    }

    /// <summary>
    /// Remembers the last tile coordinates written, so Auto_Save__Player_Position can skip
    /// unchanged positions.
    /// </summary>
    public class Auto_Save
    {
        public Player_Position player_Position = new Player_Position();

        //=== [ Player Position ] ===

        public class Player_Position
        {
            public int x;
            public int y;
        }
    }
}
