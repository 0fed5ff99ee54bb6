/// <summary>
/// The game's state ids: mag.main.state holds one of them, and they travel over the network, so
/// they are numbered once, in this order, and come out the same on every run.
/// </summary>
public class _State
{
    /// <summary>
    /// The first field handed to Order in Init__Array, so it is the lowest id. Any int field here
    /// that never gets an Order call keeps the C# default 0 and cannot be told apart from this one.
    /// </summary>
    public static int loading_Animation;
    /// <summary>
    /// The static field initializer creates this object. C# runs static field initializers before
    /// the static constructor body, so the object already exists when Init__Array writes into its
    /// fields by ref. The two ids are the second and third assigned.
    /// </summary>
    public static _Update _update = new _Update();
    public class _Update
    {
        /// <summary>
        /// These two are numbered in their declared order, new_Version first.
        /// </summary>
        public int new_Version, updated;
    }
    /// <summary>
    /// Gameplay's ids come right after _update's. Counting calls from the top of Init__Array,
    /// active is the fourth id assigned and connect_Four the nineteenth.
    /// </summary>
    public static Gameplay gameplay = new Gameplay();
    public class Gameplay
    {
        /// <summary>
        /// One declaration holds sixteen fields, but their ids come only from the matching Order
        /// calls. A name added here without its own call in Init__Array stays 0.
        /// </summary>
        public int active, hide, toggle, tile_Edit, playback, playback_Fade, free_Candys_Confirm, tutorial_Skip_Confirm, clock, calendar, compass, calculator, eye_Test_Paper, crocodile_Dentist, penguin_Trap, connect_Four;
    }
    /// <summary>
    /// Menu's twenty own fields are numbered first, from main (the twentieth id assigned) to
    /// rate_It_Confirm. Its nested groups follow in declaration order: _dressing, _tile, _quit,
    /// _tutorial, _setting, _world, unlock.
    /// </summary>
    public static Menu menu = new Menu();
    public class Menu
    {
        /// <summary>
        /// world, tile, dressing and setting are ids of their own. They are separate from the
        /// nested _world, _tile, _dressing and _setting groups, which Init__Array numbers later.
        /// </summary>
        public int main, world, tile, dressing, shop, get_Candys, free_Candys_Confirm, iap_Closed_Message, profile, profile_Keyboard, task, setting, texture, photo, message, contact, about, download, homepage_Confirm, rate_It_Confirm;
        /// <summary>
        /// _Dressing and _Tile have the same two field names but are separate objects. So
        /// menu._dressing.buy and menu._tile.buy get different ids, with the _dressing pair
        /// numbered first.
        /// </summary>
        public _Dressing _dressing = new _Dressing();
        public class _Dressing
        {
            public int buy, candy_Not_Enough;
        }
        public _Tile _tile = new _Tile();
        public class _Tile
        {
            public int buy, candy_Not_Enough;
        }
        /// <summary>
        /// _Quit and _Tutorial repeat the confirm/fade pair. Each pair is numbered in turn, quit
        /// before tutorial.
        /// </summary>
        public _Quit _quit = new _Quit();
        public class _Quit
        {
            public int confirm, fade;
        }
        public _Tutorial _tutorial = new _Tutorial();
        public class _Tutorial
        {
            public int confirm, fade;
        }
        public _Setting _setting = new _Setting();
        /// <summary>
        /// _Setting's nine ids follow in declared order, sound through protect, right after the
        /// _tutorial pair.
        /// </summary>
        public class _Setting
        {
            public int sound, ui, graphic, multiplayer, player, language, update, advertise, protect;
        }
        /// <summary>
        /// _World's seven own fields are numbered first, then slot's buy and candy_Not_Enough, then
        /// _new's five. Slot's ids differ from the same-named pairs under _dressing and _tile.
        /// </summary>
        public _World _world = new _World();
        public class _World
        {
            public int save, save_Confirm, load, load_Confirm, delete, delete_Confirm, delete_Progress;
            public Slot slot = new Slot();
            public class Slot
            {
                public int buy, candy_Not_Enough;
            }
            public _New _new = new _New();
            /// <summary>
            /// main, confirm, terrain, geology and size get five consecutive ids in this order,
            /// closing the _world group.
            /// </summary>
            public class _New
            {
                public int main, confirm, terrain, geology, size;
            }
        }
        /// <summary>
        /// Sixteen ids in all. tile comes before dressing. Within each, menu and type come first,
        /// then the three _all ids, then the three _type ids.
        /// </summary>
        public Unlock unlock = new Unlock();
        public class Unlock
        {
            public Tile tile = new Tile();
            /// <summary>
            /// This Tile and Dressing are classes nested in Unlock. Inside this scope the names
            /// resolve to these nested types, not to like-named classes elsewhere in _State.
            /// </summary>
            public class Tile
            {
                public int menu, type;
                public _All _all = new _All();
                public class _All
                {
                    /// <summary>
                    /// _All and _Type hold the same three names, but each nesting is a separate
                    /// object, so all four triples under unlock get distinct ids.
                    /// </summary>
                    public int confirm, candy_Not_Enough, progress;
                }
                public _Type _type = new _Type();
                public class _Type
                {
                    public int confirm, candy_Not_Enough, progress;
                }
            }
            public Dressing dressing = new Dressing();
            public class Dressing
            {
                public int menu, type;
                public _All _all = new _All();
                public class _All
                {
                    public int confirm, candy_Not_Enough, progress;
                }
                public _Type _type = new _Type();
                public class _Type
                {
                    public int confirm, candy_Not_Enough, progress;
                }
            }
        }
    }
    /// <summary>
    /// Network's ids come after every Menu id. Its groups are numbered single, then account, then
    /// multiplayer.
    /// </summary>
    public static Network network = new Network();
    public class Network
    {
        /// <summary>
        /// Three different things share a similar name here: the int Single.multiplayer, the group
        /// Single._multiplayer, and the class Network.Multiplayer. Each int field among them gets
        /// its own id.
        /// </summary>
        public Single single = new Single();
        public class Single
        {
            /// <summary>
            /// menu and multiplayer are the first two Network ids, numbered before any world_Cloud
            /// id.
            /// </summary>
            public int menu, multiplayer;
            public World_Cloud world_Cloud = new World_Cloud();
            /// <summary>
            /// main is numbered first. Then come share's select and detail, share.upload.timeout,
            /// and finally download's six ids in declared order.
            /// </summary>
            public class World_Cloud
            {
                public int main;
                public Share share = new Share();
                public class Share
                {
                    public int select, detail;
                    public Upload upload = new Upload();
                    public class Upload
                    {
                        public int timeout;
                    }
                }
                public Download download = new Download();
                public class Download
                {
                    public int select, detail, data, data_Confirm, data_Success, timeout;
                }
            }
            public _Multiplayer _multiplayer = new _Multiplayer();
            public class _Multiplayer
            {
                public World world = new World();
                public class World
                {
                    public int main;
                    public Create create = new Create();
                    /// <summary>
                    /// The declaration lists region before process, but Init__Array numbers
                    /// process.main and the quick_Create pair before region. Ids follow the order
                    /// of the calls, not the order of the fields.
                    /// </summary>
                    public class Create
                    {
                        public int region;
                        public Process process = new Process();
                        public class Process
                        {
                            /// <summary>
                            /// process.main is numbered directly after world.main, ahead of
                            /// quick_Create's creating and create_Fail.
                            /// </summary>
                            public int main;
                            public Quick_Create quick_Create = new Quick_Create();
                            public class Quick_Create
                            {
                                public int creating, create_Fail;
                            }
                        }
                        /// <summary>
                        /// After region come room_Name's pair, type's pair and setting's four, each
                        /// in declared order.
                        /// </summary>
                        public Room_Name room_Name = new Room_Name();
                        public class Room_Name
                        {
                            public int main, keyboard;
                        }
                        /// <summary>
                        /// Inside Create, the name Type resolves to this nested class by C# name
                        /// lookup, not to System.Type. The field holds the main and keyboard ids.
                        /// </summary>
                        public Type type = new Type();
                        public class Type
                        {
                            public int main, keyboard;
                        }
                        public Setting setting = new Setting();
                        public class Setting
                        {
                            public int main, confirm, creating, create_Fail;
                        }
                    }
                    public Join join = new Join();
                    /// <summary>
                    /// Join's ten ids are numbered in declared order, process through
                    /// data_Transfer, after every Create id.
                    /// </summary>
                    public class Join
                    {
                        public int process, region, select_Room, search_Keyboard, password_Keyboard, password_Wrong, invite, invite_Rejected, join_Fail, data_Transfer;
                    }
                }
            }
        }
        public Account account = new Account();
        public class Account
        {
            /// <summary>
            /// main and offline open the account block, numbered right after join.data_Transfer.
            /// </summary>
            public int main, offline;
            public Login login = new Login();
            public class Login
            {
                /// <summary>
                /// Login.Boku_Id and Sign_Up.Boku_Id are different nested types, and so are the two
                /// Password classes. Each entry field gets its own id, with login's numbered before
                /// reset_Password's and sign_Up's.
                /// </summary>
                public Boku_Id boku_Id = new Boku_Id();
                public class Boku_Id
                {
                    public int entry;
                }
                public Password password = new Password();
                public class Password
                {
                    public int entry;
                }
                public _Login _login = new _Login();
                public class _Login
                {
                    /// <summary>
                    /// login._login.fail is numbered after both login entry ids and before
                    /// reset_Password's.
                    /// </summary>
                    public int fail;
                }
            }
            public Reset_Password reset_Password = new Reset_Password();
            /// <summary>
            /// email.entry is numbered first, then reset's confirm, success and fail.
            /// </summary>
            public class Reset_Password
            {
                public Email email = new Email();
                public class Email
                {
                    public int entry;
                }
                public Reset reset = new Reset();
                public class Reset
                {
                    public int confirm, success, fail;
                }
            }
            public Sign_Up sign_Up = new Sign_Up();
            public class Sign_Up
            {
                public Boku_Id boku_Id = new Boku_Id();
                public class Boku_Id
                {
                    public int entry;
                }
                public Password password = new Password();
                public class Password
                {
                    public int entry;
                }
                public _Sign_Up _sign_Up = new _Sign_Up();
                public class _Sign_Up
                {
                    /// <summary>
                    /// success, same_Id and fail follow the two sign-up entry ids, in declared
                    /// order.
                    /// </summary>
                    public int success, same_Id, fail;
                }
            }
            public Message message = new Message();
            public class Message
            {
                /// <summary>
                /// list is numbered before chat.main.
                /// </summary>
                public int list;
                public Chat chat = new Chat();
                public class Chat
                {
                    public int main;
                }
            }
            public Friend friend = new Friend();
            public class Friend
            {
                /// <summary>
                /// Friend's four own ids come first. The three ids under _more.confirm follow them.
                /// </summary>
                public int list, main, detail, more;
                public _More _more = new _More();
                public class _More
                {
                    public Confirm confirm = new Confirm();
                    public class Confirm
                    {
                        public int reject_Message, relieve_Reject, remove_Friend;
                    }
                }
            }
            public Friend_Verify friend_Verify = new Friend_Verify();
            /// <summary>
            /// Here the declared order is list, decline_Confirm, detail, success, then verify.
            /// Init__Array puts verify.main second, between list and decline_Confirm.
            /// </summary>
            public class Friend_Verify
            {
                public int list, decline_Confirm, detail, success;
                public Verify verify = new Verify();
                public class Verify
                {
                    public int main;
                }
            }
            public Add_Friend add_Friend = new Add_Friend();
            /// <summary>
            /// detail is declared first but numbered last. search's main and search, then submit's
            /// main and fail, all come before it.
            /// </summary>
            public class Add_Friend
            {
                public int detail;
                public Search search = new Search();
                public class Search
                {
                    public int main, search;
                }
                public Submit submit = new Submit();
                public class Submit
                {
                    public int main, fail;
                }
            }
            public Blacklist blacklist = new Blacklist();
            public class Blacklist
            {
                /// <summary>
                /// Blacklist's four ids are numbered in declared order.
                /// </summary>
                public int list, main, confirm, detail;
            }
            public My_Account my_Account = new My_Account();
            /// <summary>
            /// detail comes first, then edit_Portrait's edit, buy and candy_Not_Enough, then
            /// edit_Email.entry and edit_Email.upload.fail.
            /// </summary>
            public class My_Account
            {
                public int detail;
                public Edit_Portrait edit_Portrait = new Edit_Portrait();
                public class Edit_Portrait
                {
                    public int edit, buy, candy_Not_Enough;
                }
                public Edit_Email edit_Email = new Edit_Email();
                public class Edit_Email
                {
                    public int entry;
                    public Upload upload = new Upload();
                    public class Upload
                    {
                        public int fail;
                    }
                }
            }
            public Change_Password change_Password = new Change_Password();
            /// <summary>
            /// Five ids in sequence: old_Password entry and check__Fail, new_Password entry, then
            /// change's success and fail.
            /// </summary>
            public class Change_Password
            {
                public Old_Password old_Password = new Old_Password();
                public class Old_Password
                {
                    public int entry, check__Fail;
                }
                public New_Password new_Password = new New_Password();
                public class New_Password
                {
                    public int entry;
                }
                public Change change = new Change();
                public class Change
                {
                    public int success, fail;
                }
            }
            public Logout logout = new Logout();
            public class Logout
            {
                /// <summary>
                /// logout.confirm is the last id of the account block.
                /// network.multiplayer.common.chat follows it.
                /// </summary>
                public int confirm;
            }
        }
        public Multiplayer multiplayer = new Multiplayer();
        public class Multiplayer
        {
            /// <summary>
            /// common is numbered first, then server, then client.
            /// </summary>
            public Common common = new Common();
            public class Common
            {
                public int chat, disconnect;
                public Menu menu = new Menu();
                /// <summary>
                /// Inside Common, the name Menu resolves to this nested class, so
                /// network.multiplayer.common.menu is a different type from _State.Menu. It carries
                /// player_List through room, not the main menu's fields.
                /// </summary>
                public class Menu
                {
                    public int player_List, guest_Profile, guest_Detail, kick_Confirm, room;
                    /// <summary>
                    /// Common's int disconnect, this class's confirm and Client.Disconnect's
                    /// message are three separate ids. The two Disconnect classes are distinct
                    /// nested types.
                    /// </summary>
                    public Disconnect disconnect = new Disconnect();
                    public class Disconnect
                    {
                        public int confirm;
                    }
                    public Give_Candy give_Candy = new Give_Candy();
                    public class Give_Candy
                    {
                        /// <summary>
                        /// set_Value, confirm and message_Confirm are numbered after
                        /// menu.disconnect.confirm.
                        /// </summary>
                        public int set_Value, confirm, message_Confirm;
                    }
                }
            }
            public Server server = new Server();
            public class Server
            {
                public int menu, setting;
                public Invite_Verify invite_Verify = new Invite_Verify();
                public class Invite_Verify
                {
                    /// <summary>
                    /// The five invite_Verify ids come after server's menu and setting, in declared
                    /// order.
                    /// </summary>
                    public int list, confirm, full, world_Data_Transfer, beside_Data_Transfer;
                }
            }
            public Client client = new Client();
            public class Client
            {
                public int menu;
                public Disconnect disconnect = new Disconnect();
                public class Disconnect
                {
                    /// <summary>
                    /// client.disconnect.message is given the last Order call, so it holds the
                    /// highest id, the 190th assigned. A call added after it leaves every existing
                    /// id unchanged. One inserted above it shifts the ids of every field that
                    /// follows.
                    /// </summary>
                    public int message;
                }
            }
        }
    }

    /// <summary>
    /// C# runs this once, before the first access to any static member of _State and after all the
    /// static field initializers. Every nested object therefore exists, and every id is set before
    /// any reader sees it.
    /// </summary>
    static _State()
    {
        Init__Array();
    }

    /// <summary>
    /// One running counter from -1, so loading_Animation is 0 (the state the main scene starts in)
    /// and every other id follows in the order below. Don't reorder: the ids are sent to other players.
    /// </summary>
    static void Init__Array()
    {
        int n = -1;

        // n goes by ref into each call, so the counter carries from one call to the next. The
        // sequence of these lines alone fixes each id; the nesting of the declarations does not.
        MyBehaviour.Order(ref n, ref loading_Animation);
        MyBehaviour.Order(ref n, ref _update.new_Version);
        MyBehaviour.Order(ref n, ref _update.updated);
        // The gameplay block begins here, after the three calls above.
        MyBehaviour.Order(ref n, ref gameplay.active);
        MyBehaviour.Order(ref n, ref gameplay.hide);
        MyBehaviour.Order(ref n, ref gameplay.toggle);
        MyBehaviour.Order(ref n, ref gameplay.tile_Edit);
        MyBehaviour.Order(ref n, ref gameplay.playback);
        MyBehaviour.Order(ref n, ref gameplay.playback_Fade);
        MyBehaviour.Order(ref n, ref gameplay.free_Candys_Confirm);
        MyBehaviour.Order(ref n, ref gameplay.tutorial_Skip_Confirm);
        MyBehaviour.Order(ref n, ref gameplay.clock);
        MyBehaviour.Order(ref n, ref gameplay.calendar);
        MyBehaviour.Order(ref n, ref gameplay.compass);
        MyBehaviour.Order(ref n, ref gameplay.calculator);
        MyBehaviour.Order(ref n, ref gameplay.eye_Test_Paper);
        MyBehaviour.Order(ref n, ref gameplay.crocodile_Dentist);
        MyBehaviour.Order(ref n, ref gameplay.penguin_Trap);
        MyBehaviour.Order(ref n, ref gameplay.connect_Four);
        // Menu ids begin at the twentieth call.
        MyBehaviour.Order(ref n, ref menu.main);
        MyBehaviour.Order(ref n, ref menu.world);
        MyBehaviour.Order(ref n, ref menu.tile);
        MyBehaviour.Order(ref n, ref menu.dressing);
        MyBehaviour.Order(ref n, ref menu.shop);
        MyBehaviour.Order(ref n, ref menu.get_Candys);
        MyBehaviour.Order(ref n, ref menu.free_Candys_Confirm);
        MyBehaviour.Order(ref n, ref menu.iap_Closed_Message);
        MyBehaviour.Order(ref n, ref menu.profile);
        MyBehaviour.Order(ref n, ref menu.profile_Keyboard);
        MyBehaviour.Order(ref n, ref menu.task);
        MyBehaviour.Order(ref n, ref menu.setting);
        MyBehaviour.Order(ref n, ref menu.texture);
        MyBehaviour.Order(ref n, ref menu.photo);
        MyBehaviour.Order(ref n, ref menu.message);
        MyBehaviour.Order(ref n, ref menu.contact);
        MyBehaviour.Order(ref n, ref menu.about);
        MyBehaviour.Order(ref n, ref menu.download);
        MyBehaviour.Order(ref n, ref menu.homepage_Confirm);
        MyBehaviour.Order(ref n, ref menu.rate_It_Confirm);
        // The nested menu groups begin here. They follow the same order as their declarations.
        MyBehaviour.Order(ref n, ref menu._dressing.buy);
        MyBehaviour.Order(ref n, ref menu._dressing.candy_Not_Enough);
        MyBehaviour.Order(ref n, ref menu._tile.buy);
        MyBehaviour.Order(ref n, ref menu._tile.candy_Not_Enough);
        MyBehaviour.Order(ref n, ref menu._quit.confirm);
        MyBehaviour.Order(ref n, ref menu._quit.fade);
        MyBehaviour.Order(ref n, ref menu._tutorial.confirm);
        MyBehaviour.Order(ref n, ref menu._tutorial.fade);
        MyBehaviour.Order(ref n, ref menu._setting.sound);
        MyBehaviour.Order(ref n, ref menu._setting.ui);
        MyBehaviour.Order(ref n, ref menu._setting.graphic);
        MyBehaviour.Order(ref n, ref menu._setting.multiplayer);
        MyBehaviour.Order(ref n, ref menu._setting.player);
        MyBehaviour.Order(ref n, ref menu._setting.language);
        MyBehaviour.Order(ref n, ref menu._setting.update);
        MyBehaviour.Order(ref n, ref menu._setting.advertise);
        MyBehaviour.Order(ref n, ref menu._setting.protect);
        MyBehaviour.Order(ref n, ref menu._world.save);
        MyBehaviour.Order(ref n, ref menu._world.save_Confirm);
        MyBehaviour.Order(ref n, ref menu._world.load);
        MyBehaviour.Order(ref n, ref menu._world.load_Confirm);
        MyBehaviour.Order(ref n, ref menu._world.delete);
        MyBehaviour.Order(ref n, ref menu._world.delete_Confirm);
        MyBehaviour.Order(ref n, ref menu._world.delete_Progress);
        MyBehaviour.Order(ref n, ref menu._world.slot.buy);
        MyBehaviour.Order(ref n, ref menu._world.slot.candy_Not_Enough);
        MyBehaviour.Order(ref n, ref menu._world._new.main);
        MyBehaviour.Order(ref n, ref menu._world._new.confirm);
        MyBehaviour.Order(ref n, ref menu._world._new.terrain);
        MyBehaviour.Order(ref n, ref menu._world._new.geology);
        MyBehaviour.Order(ref n, ref menu._world._new.size);
        // The unlock tile group's ids come before the dressing group's, in sixteen straight calls.
        MyBehaviour.Order(ref n, ref menu.unlock.tile.menu);
        MyBehaviour.Order(ref n, ref menu.unlock.tile.type);
        MyBehaviour.Order(ref n, ref menu.unlock.tile._all.confirm);
        MyBehaviour.Order(ref n, ref menu.unlock.tile._all.candy_Not_Enough);
        MyBehaviour.Order(ref n, ref menu.unlock.tile._all.progress);
        MyBehaviour.Order(ref n, ref menu.unlock.tile._type.confirm);
        MyBehaviour.Order(ref n, ref menu.unlock.tile._type.candy_Not_Enough);
        MyBehaviour.Order(ref n, ref menu.unlock.tile._type.progress);
        MyBehaviour.Order(ref n, ref menu.unlock.dressing.menu);
        MyBehaviour.Order(ref n, ref menu.unlock.dressing.type);
        MyBehaviour.Order(ref n, ref menu.unlock.dressing._all.confirm);
        MyBehaviour.Order(ref n, ref menu.unlock.dressing._all.candy_Not_Enough);
        MyBehaviour.Order(ref n, ref menu.unlock.dressing._all.progress);
        MyBehaviour.Order(ref n, ref menu.unlock.dressing._type.confirm);
        MyBehaviour.Order(ref n, ref menu.unlock.dressing._type.candy_Not_Enough);
        MyBehaviour.Order(ref n, ref menu.unlock.dressing._type.progress);
        // Network ids begin after the last unlock id.
        MyBehaviour.Order(ref n, ref network.single.menu);
        MyBehaviour.Order(ref n, ref network.single.multiplayer);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.main);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.share.select);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.share.detail);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.share.upload.timeout);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.download.select);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.download.detail);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.download.data);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.download.data_Confirm);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.download.data_Success);
        MyBehaviour.Order(ref n, ref network.single.world_Cloud.download.timeout);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.main);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.process.main);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.process.quick_Create.creating);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.process.quick_Create.create_Fail);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.region);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.room_Name.main);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.room_Name.keyboard);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.type.main);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.type.keyboard);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.setting.main);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.setting.confirm);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.setting.creating);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.create.setting.create_Fail);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.process);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.region);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.select_Room);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.search_Keyboard);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.password_Keyboard);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.password_Wrong);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.invite);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.invite_Rejected);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.join_Fail);
        MyBehaviour.Order(ref n, ref network.single._multiplayer.world.join.data_Transfer);
        // The account block starts here and runs to logout.confirm.
        MyBehaviour.Order(ref n, ref network.account.main);
        MyBehaviour.Order(ref n, ref network.account.offline);
        MyBehaviour.Order(ref n, ref network.account.login.boku_Id.entry);
        MyBehaviour.Order(ref n, ref network.account.login.password.entry);
        MyBehaviour.Order(ref n, ref network.account.login._login.fail);
        MyBehaviour.Order(ref n, ref network.account.reset_Password.email.entry);
        MyBehaviour.Order(ref n, ref network.account.reset_Password.reset.confirm);
        MyBehaviour.Order(ref n, ref network.account.reset_Password.reset.success);
        MyBehaviour.Order(ref n, ref network.account.reset_Password.reset.fail);
        MyBehaviour.Order(ref n, ref network.account.sign_Up.boku_Id.entry);
        MyBehaviour.Order(ref n, ref network.account.sign_Up.password.entry);
        MyBehaviour.Order(ref n, ref network.account.sign_Up._sign_Up.success);
        MyBehaviour.Order(ref n, ref network.account.sign_Up._sign_Up.same_Id);
        MyBehaviour.Order(ref n, ref network.account.sign_Up._sign_Up.fail);
        MyBehaviour.Order(ref n, ref network.account.message.list);
        MyBehaviour.Order(ref n, ref network.account.message.chat.main);
        MyBehaviour.Order(ref n, ref network.account.friend.list);
        MyBehaviour.Order(ref n, ref network.account.friend.main);
        MyBehaviour.Order(ref n, ref network.account.friend.detail);
        MyBehaviour.Order(ref n, ref network.account.friend.more);
        MyBehaviour.Order(ref n, ref network.account.friend._more.confirm.reject_Message);
        MyBehaviour.Order(ref n, ref network.account.friend._more.confirm.relieve_Reject);
        MyBehaviour.Order(ref n, ref network.account.friend._more.confirm.remove_Friend);
        MyBehaviour.Order(ref n, ref network.account.friend_Verify.list);
        // verify.main is numbered second in the friend_Verify group, not last as its declaration
        // position suggests.
        MyBehaviour.Order(ref n, ref network.account.friend_Verify.verify.main);
        MyBehaviour.Order(ref n, ref network.account.friend_Verify.decline_Confirm);
        MyBehaviour.Order(ref n, ref network.account.friend_Verify.detail);
        MyBehaviour.Order(ref n, ref network.account.friend_Verify.success);
        MyBehaviour.Order(ref n, ref network.account.add_Friend.search.main);
        MyBehaviour.Order(ref n, ref network.account.add_Friend.search.search);
        MyBehaviour.Order(ref n, ref network.account.add_Friend.submit.main);
        MyBehaviour.Order(ref n, ref network.account.add_Friend.submit.fail);
        // add_Friend.detail comes after the search and submit ids, unlike its declared place.
        MyBehaviour.Order(ref n, ref network.account.add_Friend.detail);
        MyBehaviour.Order(ref n, ref network.account.blacklist.list);
        MyBehaviour.Order(ref n, ref network.account.blacklist.main);
        MyBehaviour.Order(ref n, ref network.account.blacklist.confirm);
        MyBehaviour.Order(ref n, ref network.account.blacklist.detail);
        MyBehaviour.Order(ref n, ref network.account.my_Account.detail);
        MyBehaviour.Order(ref n, ref network.account.my_Account.edit_Portrait.edit);
        MyBehaviour.Order(ref n, ref network.account.my_Account.edit_Portrait.buy);
        MyBehaviour.Order(ref n, ref network.account.my_Account.edit_Portrait.candy_Not_Enough);
        MyBehaviour.Order(ref n, ref network.account.my_Account.edit_Email.entry);
        MyBehaviour.Order(ref n, ref network.account.my_Account.edit_Email.upload.fail);
        MyBehaviour.Order(ref n, ref network.account.change_Password.old_Password.entry);
        MyBehaviour.Order(ref n, ref network.account.change_Password.old_Password.check__Fail);
        MyBehaviour.Order(ref n, ref network.account.change_Password.new_Password.entry);
        MyBehaviour.Order(ref n, ref network.account.change_Password.change.success);
        MyBehaviour.Order(ref n, ref network.account.change_Password.change.fail);
        MyBehaviour.Order(ref n, ref network.account.logout.confirm);
        // The multiplayer block runs common, server, client to the end of the method.
        MyBehaviour.Order(ref n, ref network.multiplayer.common.chat);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.disconnect);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.player_List);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.guest_Profile);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.guest_Detail);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.kick_Confirm);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.room);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.disconnect.confirm);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.give_Candy.set_Value);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.give_Candy.confirm);
        MyBehaviour.Order(ref n, ref network.multiplayer.common.menu.give_Candy.message_Confirm);
        MyBehaviour.Order(ref n, ref network.multiplayer.server.menu);
        MyBehaviour.Order(ref n, ref network.multiplayer.server.setting);
        MyBehaviour.Order(ref n, ref network.multiplayer.server.invite_Verify.list);
        MyBehaviour.Order(ref n, ref network.multiplayer.server.invite_Verify.confirm);
        MyBehaviour.Order(ref n, ref network.multiplayer.server.invite_Verify.full);
        MyBehaviour.Order(ref n, ref network.multiplayer.server.invite_Verify.world_Data_Transfer);
        MyBehaviour.Order(ref n, ref network.multiplayer.server.invite_Verify.beside_Data_Transfer);
        MyBehaviour.Order(ref n, ref network.multiplayer.client.menu);
        // This is the final call, the 190th, and it gives the highest id.
        MyBehaviour.Order(ref n, ref network.multiplayer.client.disconnect.message);
    }
}
