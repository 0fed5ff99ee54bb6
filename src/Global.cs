/*
 * Holds the app's shared state as static, nested option objects that any scene reads and writes.
 * It also holds the PlayerPrefs key names that mirror many of those fields, and the start-up
 * routine that fills them. Inited__Check runs the start-up once: it sets the screen, builds and
 * creates the local folder paths, and picks the store download link by platform. It then reads
 * saved values back over the field defaults, applies the saved language and records today's day.
 * Fields never saved keep the defaults written in their declarations, so those defaults are also
 * what a fresh install starts with.
 */
using System;
using UnityEngine;

/// <summary>
/// What the whole app shares across scenes: the settings, the player's account and candy, the
/// world being made, the multiplayer choices, the PlayerPrefs keys they are kept under, and the
/// one scene change. Inited__Check runs once per app start, from the first scene's Awake.
/// </summary>
public class Global
{
    /// <summary>
    /// Set true at the start of Inited__Check, before any of its steps run, so a second call
    /// returns at once, even one made while the first is still running; nothing here sets it back
    /// to false.
    /// </summary>
    public static bool inited;

    public static Setting setting = new Setting();
    /// <summary>
    /// The player's options. Load overwrites each one that has a saved key, and each field's
    /// initializer is the value a fresh install sees.
    /// </summary>
    public class Setting
    {
        public int language;
        public Sound sound = new Sound();
        public class Sound
        {
            public Volume volume = new Volume();
            public class Volume
            {
                /// <summary>
                /// Steps of the setting slider, 0 to 10.
                /// </summary>
                public int music = 10, sound = 10, noise = 10;
            }
        }
        public Ui ui = new Ui();
        public class Ui
        {
            /// <summary>
            /// All four overlays start shown, and each has its own key under _data_Name.setting.ui.
            /// </summary>
            public bool is_Coord = true, is_Clock = true, is_Battery = true, is_Name = true;
        }
        public Graphic graphic = new Graphic();
        public class Graphic
        {
            public bool is_Shadow = true, is_Mask = true, is_Light = true;
        }
        public Player player = new Player();
        public class Player
        {
            /// <summary>
            /// 0 left, 1 right (UI_Menu_Setting._player.button.strong_Hand).
            /// </summary>
            public int strong_Hand = 1;
        }
        public Multiplayer multiplayer = new Multiplayer();
        public class Multiplayer
        {
            public bool voice_Auto_Play = true, chat_Pop = true, guest_Name = true;
        }
        public Update update = new Update();
        public class Update
        {
            public bool show_Message = true;
        }
        public Advertise advertise = new Advertise();
        public class Advertise
        {
            public bool is_Ad_Pop = true;
        }
        public Protect protect = new Protect();
        public class Protect
        {
            /// <summary>
            /// Whether the shop may offer in-app purchases.
            /// </summary>
            public bool is_IAP;
        }
    }

    public static Layout layout = new Layout();
    public class Layout
    {
        /// <summary>
        /// 1 (right) for left-to-right languages, -1 (left) for Arabic and Hebrew; set by _Language.Set.
        /// </summary>
        public int direction = MyBehaviour.right;
    }

    public static Currency currency = new Currency();
    public class Currency
    {
        /// <summary>
        /// Starts at 0; Load replaces it with the saved count under the "Candy" key.
        /// </summary>
        public int candy;
    }

    public static Candy candy = new Candy();
    public class Candy
    {
        public Gift gift = new Gift();
        public class Gift
        {
            /// <summary>
            /// Candies given once for finishing the tutorial, and once for each new version.
            /// </summary>
            public int tutorial = 100, update = 100;
        }
    }

    public static Account account = new Account();
    public class Account
    {
        public bool is_Logined;
        /// <summary>
        /// These start as empty strings, not null. Load restores user_Name and portrait but not
        /// boku_Id, register_Date or introduce.
        /// </summary>
        public string boku_Id = string.Empty, register_Date = string.Empty, portrait = string.Empty, introduce = string.Empty, user_Name = string.Empty;
        /// <summary>
        /// Read from _User when Global's statics initialize; a value saved under Account_Gender
        /// replaces it.
        /// </summary>
        public int gender = _User.gender._id.unknown;
        public Birthday birthday = new Birthday();
        public class Birthday
        {
            /// <summary>
            /// All 0 until Load finds the Account_Birthday keys. Each part is loaded on its own, so
            /// a partial save gives a mix of saved parts and zeros.
            /// </summary>
            public int year, month, day;
        }
    }

    /// <summary>
    /// The world being made or loaded: its terrain and geology (UI_Menu_World._new ids) and size.
    /// </summary>
    public static World world = new World();
    public class World
    {
        /// <summary>
        /// Load fills these from the World_New keys. The width, height and is_Select below are not
        /// saved, so they start at 0 and false on each run.
        /// </summary>
        public int terrain, geology;
        public Size size = new Size();
        public class Size
        {
            public int width, height;
            public bool is_Select;
        }
    }

    public static Tutorial tutorial = new Tutorial();
    public class Tutorial
    {
        /// <summary>
        /// Only is_Finished is saved; is_Review starts false on every run.
        /// </summary>
        public bool is_Finished, is_Review;
    }

    public static _Data _data = new _Data();
    public class _Data
    {
        /// <summary>
        /// World slots owned; more can be bought in the world menu.
        /// </summary>
        public int slot_Number = 3;
        public Page page = new Page();
        public class Page
        {
            /// <summary>
            /// Each starts at 1 and none is saved, so all three return to 1 on every app start.
            /// </summary>
            public int save = 1, load = 1, delete = 1;
        }
    }

    public static Multiplayer multiplayer = new Multiplayer();
    public class Multiplayer
    {
        public World world = new World();
        public class World
        {
            /// <summary>
            /// Index into _Network.servers.
            /// </summary>
            public int server_Id;
            public Create create = new Create();
            public class Create
            {
                public Room room = new Room();
                public class Room
                {
                    public string name = string.Empty, password = string.Empty;
                    /// <summary>
                    /// Holds one of _type's values: 0 for public, which is the default, or 1 for
                    /// private. Load restores it from Multiplayer_World_Create_Room_Type.
                    /// </summary>
                    public int type;
                    public _Type _type = new _Type();
                    public class _Type
                    {
                        /// <summary>
                        /// Plain instance fields used as fixed ids. Changing either value would
                        /// change the meaning of a room type already saved as an int.
                        /// </summary>
                        public int _public = 0, _private = 1;
                    }
                }
            }
            public Play play = new Play();
            public class Play
            {
                /// <summary>
                /// None of these is saved, so each run starts with empty strings and type 0.
                /// </summary>
                public string room_Name = string.Empty, room_Password = string.Empty;
                public int room_Type;
            }
        }
        public Setting setting = new Setting();
        public class Setting
        {
            public bool allow_Build = true;
        }
        /// <summary>
        /// How the main scene was entered: alone, or as a client that has just received a host's world.
        /// </summary>
        public Traverse traverse = new Traverse();
        public class Traverse
        {
            /// <summary>
            /// Compared with the ids below: 0 (single) is the default, and 1 is the client case.
            /// </summary>
            public int state;
            public __State __state = new __State();
            public class __State
            {
                public int single = 0;
                public Client client = new Client();
                public class Client
                {
                    public int world = 1;
                }
            }
        }
        public Beside beside = new Beside();
        public class Beside
        {
            public Network_Id network_Id = new Network_Id();
            public class Network_Id
            {
                /// <summary>
                /// Unlike the other strings in this class, these have no initializer, so they are
                /// null until assigned.
                /// </summary>
                public string server, self;
            }
        }
    }

    /// <summary>
    /// Set once by Inited__Check from the local clock's day of the month, 1 to 31. It is not
    /// refreshed if the app keeps running past midnight.
    /// </summary>
    public static Calendar calendar = new Calendar();
    public class Calendar
    {
        /// <summary>
        /// Today's day of the month.
        /// </summary>
        public int day;
    }

    public static Background background = new Background();
    public class Background
    {
        public Camera camera = new Camera();
        public class Camera
        {
            public int direction;
        }
    }

    /// <summary>
    /// The version of this build, and the version last seen by this player (saved). A fresh install
    /// has saved none and is this build: only a later build's first start is an update.
    /// </summary>
    public static _Version _version = new _Version();
    /// <summary>
    /// Static initializers run in text order, so _version is built before this line copies its
    /// binary, "1.0.0". Moving this line above _version would hit a null reference when the type
    /// initializes. Load then replaces the value with the saved version when one exists.
    /// </summary>
    public static string version = _version.binary;
    public class _Version
    {
        public string binary = "1.0.0";
    }
    /// <summary>
    /// Starts false; nothing in this class sets it.
    /// </summary>
    public static bool is_Checked_Update;
    /// <summary>
    /// Whether the player has ever paid in the app. No store is reached here, so it stays false.
    /// </summary>
    public static bool iaped;

    /// <summary>
    /// The PlayerPrefs keys.
    /// </summary>
    public static _Data_Name _data_Name = new _Data_Name();
    /// <summary>
    /// Each key string must be unique across the tree, since two fields sharing a key would read,
    /// and be saved over, the same PlayerPrefs entry. The names follow the field path, as
    /// setting.ui.is_Coord uses Setting_UI_Is_Coord.
    /// </summary>
    public class _Data_Name
    {
        /// <summary>
        /// Present while the main scene is loading: if the app stops there, the next start makes a
        /// new world instead of loading the auto-save.
        /// </summary>
        public string initing = "Initing";
        /// <summary>
        /// Load reads this key into the static version, not into _version.binary, so the build's
        /// own number stays apart from the saved one.
        /// </summary>
        public string version = "Version";
        public string candy = "Candy";
        public Tutorial tutorial = new Tutorial();
        public class Tutorial
        {
            public string is_Finished = "Tutorial_Is_Finished";
        }
        public Data data = new Data();
        public class Data
        {
            public string slot_Number = "Data_Slot_Number";
        }
        public World_New world_New = new World_New();
        public class World_New
        {
            public string terrain = "World_New_Terrain", geology = "World_New_Geology";
        }
        public Account account = new Account();
        public class Account
        {
            public string user_Name = "Account_User_Name", gender = "Account_Gender", portrait = "Account_Portrait";
            public Birthday birthday = new Birthday();
            public class Birthday
            {
                public string year = "Account_Birthday_Year", month = "Account_Birthday_Month", day = "Account_Birthday_Day";
            }
        }
        public Setting setting = new Setting();
        public class Setting
        {
            public string language = "Setting_Language";
            public Sound sound = new Sound();
            public class Sound
            {
                public Volume volume = new Volume();
                public class Volume
                {
                    public string music = "Setting_Sound_Volume_Music", sound = "Setting_Sound_Volume_Sound", noise = "Setting_Sound_Volume_Noise";
                }
            }
            public Ui ui = new Ui();
            public class Ui
            {
                public string is_Coord = "Setting_UI_Is_Coord", is_Clock = "Setting_UI_Is_Clock", is_Battery = "Setting_UI_Is_Battery", is_Name = "Setting_UI_Is_Name";
            }
            public Graphic graphic = new Graphic();
            public class Graphic
            {
                public string is_Shadow = "Setting_Graphic_Is_Shadow", is_Mask = "Setting_Graphic_Is_Mask", is_Light = "Setting_Graphic_Is_Light";
            }
            public Player player = new Player();
            public class Player
            {
                public string strong_Hand = "Setting_Player_Strong_Hand";
            }
            public Multiplayer multiplayer = new Multiplayer();
            public class Multiplayer
            {
                public string voice_Auto_Play = "Setting_Multiplayer_Voice_Auto_Play", chat_Pop = "Setting_Multiplayer_Chat_Pop", guest_Name = "Setting_Multiplayer_Guest_Name";
            }
            public Update update = new Update();
            public class Update
            {
                public string show_Message = "Setting_Update_Show_Message";
            }
            public Advertise advertise = new Advertise();
            public class Advertise
            {
                public string is_Ad_Pop = "Setting_Advertise_Is_Ad_Pop";
            }
            public Protect protect = new Protect();
            public class Protect
            {
                public string is_IAP = "Setting_Protect_Is_IAP";
            }
        }
        public Multiplayer multiplayer = new Multiplayer();
        public class Multiplayer
        {
            public string allow_Build = "Multiplayer_Allow_Build";
            public World world = new World();
            public class World
            {
                public string server_Id = "Multiplayer_World_Server_Id";
                public Create create = new Create();
                public class Create
                {
                    public Room room = new Room();
                    public class Room
                    {
                        public string name = "Multiplayer_World_Create_Room_Name", type = "Multiplayer_World_Create_Room_Type", password = "Multiplayer_World_Create_Room_Password";
                    }
                }
            }
        }
        /// <summary>
        /// Load reads none of the task keys, nor initing. Completed and rewarded keep separate keys
        /// for each task, and rewarded has four that completed lacks: email, sign_Up, add_Friend
        /// and multiplayer.
        /// </summary>
        public Task task = new Task();
        public class Task
        {
            public Completed completed = new Completed();
            public class Completed
            {
                public string rename = "Task_Completed_Rename", gender = "Task_Completed_Gender", birthday = "Task_Completed_Birthday", portrait = "Task_Completed_Portrait", rate_It = "Task_Completed_Rate_It", share_Replay = "Task_Completed_Share_Replay", share_Photo = "Task_Completed_Share_Photo";
            }
            public Rewarded rewarded = new Rewarded();
            public class Rewarded
            {
                public string rename = "Task_Rewarded_Rename", gender = "Task_Rewarded_Gender", birthday = "Task_Rewarded_Birthday", portrait = "Task_Rewarded_Portrait", rate_It = "Task_Rewarded_Rate_It", share_Photo = "Task_Rewarded_Share_Photo", share_Replay = "Task_Rewarded_Share_Replay", email = "Task_Rewarded_Email", sign_Up = "Task_Rewarded_Sign_Up", add_Friend = "Task_Rewarded_Add_Friend", multiplayer = "Task_Rewarded_Multiplayer";
            }
        }
    }

    /// <summary>
    /// The two scenes: the title, and the main scene where the game is played.
    /// </summary>
    public static _Application_Level _application_Level = new _Application_Level();
    public class _Application_Level
    {
        /// <summary>
        /// These strings are passed to Application_Load_Level as they are, as the scene names.
        /// </summary>
        public string title = "title", main = "main";
    }

    public static void Application_Load_Level(string Level)
    {
        // The engine's scene change: the host (UnityEngine.Host, not Unity API) loads the named
        // scene at the end of the frame. This is the one call site to adapt to another engine.
        Host.Load_Level(Level);
    }

    /// <summary>
    /// The one-time start of the app; later calls (each scene's Awake) do nothing.
    /// </summary>
    public static void Inited__Check()
    {
        // Because inited is set before the work below, a step that throws is not retried: later
        // calls still return early.
        if (inited) return;
        inited = true;

        // Load must come before _Language.Set, so that Set gets the language Load chose rather
        // than the field's starting 0.
        _Screen.Init();
        Path__Init();
        // The App Store link is used on iOS, and the Google Play link on any other platform.
        _Path.url.download = MyBehaviour.Term_Platform_iOS() ? _Path.url.app_Store : _Path.url.google_Play;
        Load();
        _Language.Set(setting.language);

        // DateTime.Now is local time, so the day follows the device's time zone.
        calendar.day = DateTime.Now.Day;
    }

    /// <summary>
    /// The local folders, under the app's data folder; each is made if it is missing.
    /// </summary>
    static void Path__Init()
    {
        _Path.Local local = _Path.local;

        // Each path joins its name onto its parent with "/". With a root of /data, face becomes
        // /data/Save/Unlock/Dressing/Face and the hair colour folder becomes
        // /data/Save/Unlock/Dressing/Color/Hair.
        local.root = Application.persistentDataPath;
        local.save = local.root + "/Save";
        local.creation = local.save + "/Creation";
        local.unlock = local.save + "/Unlock";
        local._unlock.tile = local.unlock + "/Tile";
        local._unlock.dressing = local.unlock + "/Dressing";
        local._unlock._dressing.face = local._unlock.dressing + "/Face";
        local._unlock._dressing.head = local._unlock.dressing + "/Head";
        local._unlock._dressing.hat = local._unlock.dressing + "/Hat";
        local._unlock._dressing.body = local._unlock.dressing + "/Body";
        local._unlock._dressing.handheld = local._unlock.dressing + "/Handheld";
        // The Color folder is kept only in this local, not in _Path.local, yet it is still listed
        // below so its six subfolders have a parent.
        string color = local._unlock.dressing + "/Color";
        local._unlock._dressing._color.head = color + "/Head";
        local._unlock._dressing._color.body = color + "/Body";
        local._unlock._dressing._color.hair = color + "/Hair";
        local._unlock._dressing._color.eyeball = color + "/Eyeball";
        local._unlock._dressing._color.nose = color + "/Nose";
        local._unlock._dressing._color.mouth = color + "/Mouth";
        local.account = local.root + "/Account";
        local.temporary = local.root + "/Temporary";
        local.photo = local.root + "/Photo";
        local.world_Cloud = local.root + "/World_Cloud";

        // The array holds every folder built above, with each parent before its children; root
        // itself is not in it.
        MyBehaviour.Directory_Create_Array(new string[]
        {
            local.save, local.creation, local.unlock, local._unlock.tile, local._unlock.dressing,
            local._unlock._dressing.face, local._unlock._dressing.head, local._unlock._dressing.hat,
            local._unlock._dressing.body, local._unlock._dressing.handheld, color,
            local._unlock._dressing._color.head, local._unlock._dressing._color.body,
            local._unlock._dressing._color.hair, local._unlock._dressing._color.eyeball,
            local._unlock._dressing._color.nose, local._unlock._dressing._color.mouth,
            local.account, local.temporary, local.photo, local.world_Cloud,
        });
    }

    /// <summary>
    /// Reads back what earlier runs saved; a key never saved keeps the default above.
    /// </summary>
    static void Load()
    {
        _Data_Name n = _data_Name;

        // The language is stored as a name string and mapped back to an id. With no saved name,
        // the English id is used, not the field's default 0.
        if (MyBehaviour.PlayerPrefs_HasKey(n.setting.language)) setting.language = _Language.Data_Name__To__Id(PlayerPrefs.GetString(n.setting.language));
        else setting.language = _Language.type.english.id;

        // Each call below picks the int, string or bool overload from the field's type, and leaves
        // the field unchanged when its key is absent.
        Load(n.setting.sound.volume.music, ref setting.sound.volume.music);
        Load(n.setting.sound.volume.sound, ref setting.sound.volume.sound);
        Load(n.setting.sound.volume.noise, ref setting.sound.volume.noise);
        Load(n.setting.ui.is_Coord, ref setting.ui.is_Coord);
        Load(n.setting.ui.is_Clock, ref setting.ui.is_Clock);
        Load(n.setting.ui.is_Battery, ref setting.ui.is_Battery);
        Load(n.setting.ui.is_Name, ref setting.ui.is_Name);
        Load(n.setting.graphic.is_Shadow, ref setting.graphic.is_Shadow);
        Load(n.setting.graphic.is_Mask, ref setting.graphic.is_Mask);
        Load(n.setting.graphic.is_Light, ref setting.graphic.is_Light);
        Load(n.setting.player.strong_Hand, ref setting.player.strong_Hand);
        Load(n.setting.multiplayer.voice_Auto_Play, ref setting.multiplayer.voice_Auto_Play);
        Load(n.setting.multiplayer.chat_Pop, ref setting.multiplayer.chat_Pop);
        Load(n.setting.multiplayer.guest_Name, ref setting.multiplayer.guest_Name);
        Load(n.setting.update.show_Message, ref setting.update.show_Message);
        Load(n.setting.advertise.is_Ad_Pop, ref setting.advertise.is_Ad_Pop);
        Load(n.setting.protect.is_IAP, ref setting.protect.is_IAP);

        // A fresh install has no saved version, so it keeps the build's value here.
        Load(n.version, ref version);
        Load(n.candy, ref currency.candy);
        Load(n.tutorial.is_Finished, ref tutorial.is_Finished);
        Load(n.data.slot_Number, ref _data.slot_Number);
        Load(n.world_New.terrain, ref world.terrain);
        Load(n.world_New.geology, ref world.geology);

        Load(n.account.user_Name, ref account.user_Name);
        Load(n.account.gender, ref account.gender);
        Load(n.account.portrait, ref account.portrait);
        Load(n.account.birthday.year, ref account.birthday.year);
        Load(n.account.birthday.month, ref account.birthday.month);
        Load(n.account.birthday.day, ref account.birthday.day);

        // multiplayer here is the static Global.multiplayer. Its allow_Build key sits directly
        // under Multiplayer, while the field sits under multiplayer.setting.
        Load(n.multiplayer.allow_Build, ref multiplayer.setting.allow_Build);
        Load(n.multiplayer.world.server_Id, ref multiplayer.world.server_Id);
        Load(n.multiplayer.world.create.room.name, ref multiplayer.world.create.room.name);
        Load(n.multiplayer.world.create.room.type, ref multiplayer.world.create.room.type);
        Load(n.multiplayer.world.create.room.password, ref multiplayer.world.create.room.password);
    }

    /// <summary>
    /// Value is written only when the key exists, so the caller's default stays otherwise.
    /// </summary>
    static void Load(string Key, ref int Value)
    {
        if (MyBehaviour.PlayerPrefs_HasKey(Key)) Value = PlayerPrefs.GetInt(Key);
    }
    static void Load(string Key, ref string Value)
    {
        if (MyBehaviour.PlayerPrefs_HasKey(Key)) Value = PlayerPrefs.GetString(Key);
    }
    /// <summary>
    /// Saved by PlayerPrefs_Save_Bool as 1 or 0.
    /// </summary>
    static void Load(string Key, ref bool Value)
    {
        // Only a stored int equal to MyBehaviour.true_int reads as true; any other stored int, 0
        // included, reads as false.
        if (MyBehaviour.PlayerPrefs_HasKey(Key)) Value = PlayerPrefs.GetInt(Key) == MyBehaviour.true_int;
    }
}
