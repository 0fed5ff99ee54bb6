/*
 * Runs the room-selection screen for joining another player's multiplayer world over Photon: it
 * connects to a region, lists lobby rooms in pages with an optional name filter, and joins a
 * chosen room, asking for a password when the room is not public. room_Info.arrays holds the raw
 * room snapshot and lists holds the filtered view, linked by array_Id, and paging, joining and
 * password checks all index through this shared state. After joining, each server reply handler
 * saves one kind of world data into the auto-save slot and requests the next, ending in Traverse.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using Photon;
using ExitGames.Client.Photon;

public class Network__Single__Multiplayer__World__Join__Select_Room : MyBehaviour {

    public Manager mag;
    public Network__Multiplayer multi;
    public _From _from = new _From();
    public _Select _select = new _Select();
    public Room_Info room_Info = new Room_Info();
    /// <summary>
    /// Maximum number of characters kept from a search keyword; the typed text is passed through
    /// String_Crop_Tail with this length.
    /// </summary>
    readonly int keyword_Length = 30;
    /// <summary>
    /// Gap added after the keyword label's scaled width to place its close button.
    /// </summary>
    float keyword_Close_Position_X_Offset = 5f;
    /// <summary>
    /// Rooms shown per page: four normally, three while a keyword filter is active. The keyword bar
    /// takes the space of the missing row.
    /// </summary>
    public _Column_Number _column_Number = new _Column_Number();
    /// <summary>
    /// Base X of the player-count sprite and the extra shift for each digit beyond the first in the
    /// player count.
    /// </summary>
    public _Room_Player _room_Player = new _Room_Player();
    /// <summary>
    /// Periodic reload of the lobby player count and the room list, driven by Refresh_Update with a
    /// period of 15.
    /// </summary>
    public _Refresh _refresh = new _Refresh();
    public _Text _text = new _Text();
    /// <summary>
    /// Ids for the screen that opened this one. Back compares against quick_Join to choose where to
    /// return, so the two values must differ.
    /// </summary>
    public class _From {
        public int quick_Join;
        public int select_Server;
    }
    public class _Select {
        public string name;
        public int array_Id;
    }
    /// <summary>
    /// arrays is the full room list copied from Photon on each fetch. lists holds only the rooms
    /// that pass the keyword filter, and each entry records its index in arrays.
    /// </summary>
    public class Room_Info {
        public RoomInfo[] arrays;
        public List<_Room_Info> lists = new List<_Room_Info>();
    }
    public class _Room_Info {
        public int array_Id;
        public RoomInfo info;
    }
    public class _Column_Number {
        public readonly int standard = 4;
        public readonly int keyword = 3;
    }
    public class _Room_Player {
        public Position position = new Position();
        public class Position {
            public readonly float standard = -8.5f;
            public readonly float offset = -4f;
        }
    }
    public class _Refresh {
        public bool active;
        public float timer;
        public readonly float time = 15f;
    }
    public class _Text {
        public string title = "SELECT ROOM";
        public string searching = "SEARCHING";
        public string connect_Fail = "CONNECT SERVER FAIL";
        public string no_Room = "NO ROOM";
        public string button = "JOIN";
        public Password_Wrong password_Wrong = new Password_Wrong();
        public class Password_Wrong {
            public string title = "WRONG";
            public string content = "THE PASSWORD IS WRONG.";
        }
        public string joining = "JOINING";
        public Join_Fail join_Fail = new Join_Fail();
        public class Join_Fail {
            public string title = "FAIL";
            public string content = "JOIN ROOM IS FAILED.";
        }
        public Invite_Rejected invite_Rejected = new Invite_Rejected();
        public class Invite_Rejected {
            public string title = "REJECTED";
            public string content = "YOUR JOIN GIVE REJECTED.";
        }
    }

    /// <summary>
    /// Both origin ids are passed through Order using one shared counter that starts at -1.
    /// </summary>
    public void Init () {
        int a = -1;
        Order (ref a, ref _from.quick_Join);
        Order (ref a, ref _from.select_Server);
    }

    // Main

    public GameObject prefab;
    GameObject obj;
    [NonSerialized] public Network__Single__Multiplayer__World__Join__Prefab cls;
    /// <summary>
    /// Origin id given to _Start; Back reads it to decide which screen to return to.
    /// </summary>
    int from;
    /// <summary>
    /// Opens the screen. The prefab must exist before Setup runs, because Setup writes into cls.
    /// </summary>
    public void _Start (int From) {
        Set (ref from, From);
        mag.ui.message.Disable (_State.network.single._multiplayer.world.join.select_Room, true);
        Instantiate ();
        mag.ui.menu.Enable (mag.ui.menu._id.multiplayer.world.create.room_Name);
        mag.ui.menu.Button_Close (mag.ui.menu._close.back);
        mag.ui.menu.Title (_text.title);
        mag.ui.menu.Bottom_Disable ();
        Active (mag.ui.menu.item_Page_Root, false);
        Setup ();
        mag.sound.Tap ();
    }
    /// <summary>
    /// cls is fetched and initialised only when Term__Instantiate returns true for the shared obj
    /// reference.
    /// </summary>
    void Instantiate () {
        if (mag.ui.menu.Term__Instantiate (ref obj, prefab, "Multiplayer__World__Join")) {
            cls = obj.GetComponent <Network__Single__Multiplayer__World__Join__Prefab> ();
            cls.Init ();
        }
    }
    /// <summary>
    /// Removes the component first and then its GameObject. Nothing happens if no prefab was
    /// created.
    /// </summary>
    void _Destory () {
        if (obj != null) {
            Destroy (cls);
            Destroy (obj);
        }
    }
    /// <summary>
    /// Leaves the screen and drops the Photon connection. It returns to the join process when
    /// opened from quick join, and otherwise to region selection with its join origin.
    /// </summary>
    public void Back () {
        _Destory ();
        PhotonNetwork.Disconnect ();
        if (from == _from.quick_Join) {
            mag.network.single.multiplayer.world.join.Process ();
        } else {
            mag.network.single.multiplayer.world.region._Start (mag.network.single.multiplayer.world.region._from.join);
        }
    }
    /// <summary>
    /// Same teardown as Back, but it closes the whole menu instead of returning to a previous
    /// screen.
    /// </summary>
    public void Close () {
        _Destory ();
        PhotonNetwork.Disconnect ();
        mag.ui.menu.Close ();
    }
    /// <summary>
    /// Clears any keyword, stops refreshing and hides the list, paging, keyword bar and search
    /// button behind a "searching" message, then starts the region connection. The screen stays in
    /// this state until Joined_Lobby or Connect_Fail is invoked.
    /// </summary>
    void Setup () {
        Keyword_Unlock ();
        False (ref _refresh.active);
        Refresh_Timer_Reset ();

        Active (cls.lobby_Player_Root, false);
        Active (cls.message_Root, true);
        Language_Set (cls.message_Text_Objs, ref cls.message_Text_Labels, _text.searching);

        mag.ui.menu.Page_Disable ();
        Actives (cls.button__Page__Roots, false);
        Active (cls.keyword_Root, false);

        Actives (cls.column_Objs, false);
        // Button captions are set once here, for every column, before any room is shown.
        for (int i = 0; i < cls.column_Objs.Length; i ++) {
            Language_Set (cls.column_Button_Text_Objs[i], ref cls.column_Button_Text_Labels[i], _text.button);
        }
        Active (cls.button_Search_Root, false);

        mag.multi.photon.Connect_To_Region ();
    }

    /// <summary>
    /// Shows the connect-fail message with all list controls hidden, then disconnects so a later
    /// Setup starts from a fresh connection.
    /// </summary>
    public void Connect_Fail () {
        Active (cls.lobby_Player_Root, false);
        Active (cls.message_Root, true);
        Language_Set (cls.message_Text_Objs, ref cls.message_Text_Labels, _text.connect_Fail);

        mag.ui.menu.Page_Disable ();
        Actives (cls.button__Page__Roots, false);
        Active (cls.keyword_Root, false);

        Actives (cls.column_Objs, false);
        Active (cls.button_Search_Root, false);

        PhotonNetwork.Disconnect ();
    }

    // Connection

    public void Joined_Lobby () {
        True (ref _refresh.active);
        Lobby_Player_Refresh ();

        Room_Info_Get ();
        if (room_Info.lists.Count > 0) {
            Active (cls.button_Search_Root, true);
            Room_List_Reset ();
        } else {
            No_Room ();
        }
    }
    /// <summary>
    /// Refetches and redraws from page 1 with the current filter. Each path that returns to the
    /// list after a dialog or a filter change uses this.
    /// </summary>
    void Room_Reset () {
        Room_Info_Get ();
        if (room_Info.lists.Count > 0) {
            Room_List_Reset ();
        } else {
            No_Room ();
        }
    }

    /// <summary>
    /// Takes a fresh snapshot of Photon's room list into arrays, then rebuilds lists. With a
    /// keyword set, a room is kept when its name contains the keyword anywhere, ignoring case, so
    /// "ab" matches "myABroom".
    /// </summary>
    void Room_Info_Get () {
        room_Info.arrays = new RoomInfo[PhotonNetwork.GetRoomList().Length];
        for (int i = 0; i < room_Info.arrays.Length; i ++) {
            room_Info.arrays[i] = PhotonNetwork.GetRoomList()[i];
        }
        room_Info.lists.Clear ();
        for (int i = 0; i < room_Info.arrays.Length; i ++) {
            if (!is_Keyword) {
                Room_Info_Get_Add (i);
            } else {
                if (room_Info.arrays[i].Name.IndexOf (keyword, StringComparison.OrdinalIgnoreCase) >=0) {
                    Room_Info_Get_Add (i);
                }
            }
        }
    }
    /// <summary>
    /// Appends one filtered entry that keeps the room's index in arrays. Input_Join and the
    /// password check use that index to reach the same RoomInfo.
    /// </summary>
    void Room_Info_Get_Add (int Id) {
        room_Info.lists.Add (new _Room_Info ());
        int a = room_Info.lists.Count - 1;
        room_Info.lists[a] = new _Room_Info ();
        Set (ref room_Info.lists[a].array_Id, Id);
        room_Info.lists[a].info = room_Info.arrays[Id];
    }

    /// <summary>
    /// Hides the status message and redraws starting from page 1.
    /// </summary>
    void Room_List_Reset () {
        Active (cls.message_Root, false);

        Room_List_Page_Max_Set ();
        One (ref page);
        Room_List_Refresh ();
    }

    /// <summary>
    /// Page count is the ceiling of rooms over columns by integer division: 9 rooms at 4 per page
    /// give 1 + 8/4 = 3 pages. With 0 rooms the result is 1 + (-1)/4 = 1, because the division
    /// truncates toward zero.
    /// </summary>
    void Room_List_Page_Max_Set () {
        if (!is_Keyword) {
            Set (ref page_Column, _column_Number.standard);
        } else {
            Set (ref page_Column, _column_Number.keyword);
        }
        page_Max = 1 + (room_Info.lists.Count - 1) / page_Column;
    }
    /// <summary>
    /// Clamps page to page_Max, which matters after a reload shrinks the list, then shows or hides
    /// the paging buttons and fills the visible rows.
    /// </summary>
    void Room_List_Refresh () {
        if (page > page_Max) {
            Set (ref page, page_Max);
        }
        mag.ui.menu.Page_Check (page, page_Max, cls.button__Page__Roots);

        if (!is_Keyword) {
            Active (cls.keyword_Root, false);
        } else {
            Active (cls.keyword_Root, true);
            Label_Text (ref cls.keyword_Label, keyword);
            // The close button sits just past the keyword text: the label width is scaled by the
            // object's X scale, rounded up, and then the 5-unit gap is added.
            float position_X = Mathf.CeilToInt (cls.keyword_Label.width * ScaleX (cls.keyword_Obj)) + keyword_Close_Position_X_Offset;
            PosSetX (cls.keyword_Close_Obj, position_X);
        }

        // The first swap_Number column objects stay hidden so that only page_Column rows are used.
        // With, for example, 4 column objects in keyword mode (3 per page), swap_Number is 1, so
        // object 0 is hidden and objects 1 to 3 show rooms.
        int swap_Number = cls.column_Objs.Length - page_Column;
        for (int i = 0; i < cls.column_Objs.Length; i ++) {
            if (i < swap_Number) {
                Active (cls.column_Objs[i], false);
            } else {
                // Maps a visible row to a list index: on page 2 with 3 per page, row object 1 with
                // swap_Number 1 gives (2-1)*3 + 0 = 3. Rows past the end of the list are hidden.
                int list_Id = (page - 1) * page_Column + (i - swap_Number);
                if (list_Id < room_Info.lists.Count) {
                    Active (cls.column_Objs[i], true);
                    Label_Text (ref cls.column_Room_Name_Labels[i], room_Info.lists[list_Id].info.Name);
                    int player_Number = room_Info.lists[list_Id].info.PlayerCount;
                    Label_Text (ref cls.column_Player_Labels[i], player_Number.ToString ());
                    int layoutDirection = Global.layout.direction;
                    // Shifts the sprite left for each extra digit and mirrors it with the layout
                    // direction. For 12 players, -8.5 + -4*1 = -12.5, multiplied by
                    // layoutDirection.
                    float player_Sprite_PosX = (_room_Player.position.standard + _room_Player.position.offset * (player_Number.ToString().Length - 1)) * layoutDirection;
                    PosSetX (cls.column_Player_Sprite_Objs[i], player_Sprite_PosX);
                    // Room size comes from the room's "width" and "height" custom properties. The
                    // two values are written in reading order for the layout direction.
                    string horizontal = Convert.ToInt32 (
                      room_Info.lists[list_Id].info.customProperties["width"]
                    ).ToString ();
                    string vertical = Convert.ToInt32 (
                      room_Info.lists[list_Id].info.customProperties["height"]
                    ).ToString ();
                    string world_Size = string.Empty;
                    if (layoutDirection == right) {
                        Set (ref world_Size, horizontal + "*" + vertical);
                    } else {
                        Set (ref world_Size, vertical + "*" + horizontal);
                    }
                    Label_Text (ref cls.column_World_Size_Labels[i], world_Size);
                    // Only rooms whose "type" property equals the public type hide the lock icon;
                    // any other type shows it.
                    if (Convert.ToInt32 (
                        room_Info.lists[list_Id].info.customProperties["type"]) == Global.multiplayer.world.create.room._type._public) {
                        Active (cls.column_Lock_Objs[i], false);
                    } else {
                        Active (cls.column_Lock_Objs[i], true);
                    }
                } else {
                    Active (cls.column_Objs[i], false);
                }
            }
        }
    }
    /// <summary>
    /// Shows "no room" and hides the paging and all columns. The keyword bar keeps its last state,
    /// so an active filter can still be cleared from here.
    /// </summary>
    void No_Room () {
        Active (cls.message_Root, true);
        Language_Set (cls.message_Text_Objs, ref cls.message_Text_Labels, _text.no_Room);

        mag.ui.menu.Page_Disable ();
        Actives (cls.button__Page__Roots, false);
        Actives (cls.column_Objs, false);
    }

    // Refresh

    public void Refresh_Update () {
        if (Term_Timer (ref _refresh.timer, _refresh.time, true) == true) {
            Lobby_Player_Refresh ();
            Room_Reset ();
        }
    }
    void Refresh_Timer_Reset () {
        Zero (ref _refresh.timer);
    }

    /// <summary>
    /// countOfPlayers is Photon's total across the connected region, not the players of a single
    /// room.
    /// </summary>
    void Lobby_Player_Refresh () {
        Active (cls.lobby_Player_Root, true);
        Label_Text (ref cls.lobby_Player_Number_Label, PhotonNetwork.countOfPlayers.ToString ());
    }

    // Search

    public void Input_Search () {
        mag.ui.Keyboard__Open (_State.network.single._multiplayer.world.join.search_Keyboard, TouchScreenKeyboardType.ASCIICapable, keyword);
        mag.sound.Tap ();
    }
    /// <summary>
    /// Acts only after the keyboard reports done. New text turns on filtering and reloads the list;
    /// unchanged text changes nothing; no input clears the filter. In every case the state goes
    /// back to the previous one.
    /// </summary>
    public void Search_Keyboard_Update () {
        if (mag.ui.keyboard.done == true) {
            if (mag.ui.Term__Keyboard__Inputted ()) {
                if (keyword != mag.ui.keyboard.text) {
                    True (ref is_Keyword);
                    string a = mag.ui.keyboard.text;
                    String_Crop_Tail (ref a, keyword_Length);
                    Set (ref keyword, a);
                    Room_Reset ();
                }
            } else {
                Input_Keyword_Close ();
            }
            mag.main.State__Set (mag.main.state_Prev);
        }
    }
    /// <summary>
    /// Turns filtering off and empties the keyword, so Room_Info_Get keeps every room.
    /// </summary>
    void Keyword_Unlock () {
        False (ref is_Keyword);
        Set (ref keyword, string.Empty);
    }
    public void Input_Keyword_Close () {
        Keyword_Unlock ();
        Room_Reset ();
    }

    // Page

    bool is_Keyword;
    string keyword;
    int page, page_Max, page_Column;
    /// <summary>
    /// Toggle is added to page directly, so +1 or -1 steps forward or back. The list is refetched
    /// first, and Room_List_Refresh clamps a page beyond the new maximum. Resetting the timer keeps
    /// an automatic refresh from jumping back to page 1 just after the turn.
    /// </summary>
    public void Input_Page (int Toggle) {
        Refresh_Timer_Reset ();
        Room_Info_Get ();
        Room_List_Page_Max_Set ();
        page += Toggle;
        Room_List_Refresh ();
        mag.sound.Tap ();
    }

    // Select 

    public void Input_Join (int Id) {
        int swap_Number = cls.column_Objs.Length - page_Column;
        int list_Id = (page - 1) * page_Column + (Id - swap_Number);
        Set (ref _select.array_Id, room_Info.lists[list_Id].array_Id);
        Set (ref _select.name, room_Info.lists[list_Id].info.Name);
        Set (ref Global.multiplayer.world.play.room_Name, _select.name);
        // Public rooms are joined at once with an empty password. Any other type first needs the
        // password keyboard.
        if (Convert.ToInt32 (room_Info.arrays[_select.array_Id].customProperties["type"]) == Global.multiplayer.world.create.room._type._public) {
            Set (ref Global.multiplayer.world.play.room_Type, Global.multiplayer.world.create.room._type._public);
            Set (ref Global.multiplayer.world.play.room_Password, string.Empty);
            Join_Room ();
        } else {
            Password_Keyboard ();
        }
    }

    /// <summary>
    /// The number-pad keyboard opens only when Term_Platform_Mobile is true, and the refresh timer
    /// is reset first so the list does not reload while the player types.
    /// </summary>
    void Password_Keyboard () {
        if (Term_Platform_Mobile ()) {
            Refresh_Timer_Reset ();
            mag.ui.Keyboard__Open (_State.network.single._multiplayer.world.join.password_Keyboard, TouchScreenKeyboardType.NumberPad, string.Empty);
        }
        mag.sound.Tap ();
    }
    /// <summary>
    /// The typed text must match the room's "password" property exactly as a string. On a match the
    /// room is recorded as private with that password and joined. On a mismatch a dialog is shown.
    /// Cancelled input returns to the previous state.
    /// </summary>
    public void Password_Keyboard_Update () {
        if (mag.ui.keyboard.done == true) {
            if (mag.ui.Term__Keyboard__Inputted ()) {
                if (room_Info.arrays[_select.array_Id].customProperties["password"].ToString () == mag.ui.keyboard.text) {
                    Set (ref Global.multiplayer.world.play.room_Type, Global.multiplayer.world.create.room._type._private);
                    Set (ref Global.multiplayer.world.play.room_Password, mag.ui.keyboard.text);
                    Join_Room ();
                } else {
                    Password_Wrong ();
                }
            } else {
                mag.main.State__Set__Prev ();
            }
        }
    }
    void Password_Wrong () {
        mag.ui.message.OK (_State.network.single._multiplayer.world.join.password_Wrong, _text.password_Wrong.title, _text.password_Wrong.content, mag.ui.message.common.texts.ok);
    }
    public void Input_Password_Wrong_Ok () {
        mag.ui.message.Disable (_State.network.single._multiplayer.world.join.select_Room, true);
        mag.sound.Tap ();
    }
    /// <summary>
    /// Switches to the invite state before asking Photon to join by room name, then starts the
    /// joining message and a progress display whose timer is reset to zero.
    /// </summary>
    void Join_Room () {
        mag.main.State__Set (_State.network.single._multiplayer.world.join.invite);
        PhotonNetwork.JoinRoom (_select.name);
        Zero (ref mag.ui.loading._progress.timer);
        mag.ui.message.Progress (_text.joining, true);
        mag.ui.loading.Progress_New (mag.ui.loading.types.flower, mag.ui.loading._progress.max);
        mag.sound.Tap ();
    }
    public void Invite_Update () {
        mag.ui.loading.Progress_Run ();
    }
    /// <summary>
    /// After Photon joins, the server is asked to verify this player by account user name. A pass
    /// or a reject arrives through the Invite handlers.
    /// </summary>
    public void Join_Room_Success () {
        mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.invite_Verify, Global.account.user_Name);
    }
    public void Join_Room_Fail () {
        mag.ui.message.OK (_State.network.single._multiplayer.world.join.join_Fail, _text.join_Fail.title, _text.join_Fail.content, mag.ui.message.common.texts.ok);
    }
    public void Input_Join_Room_Fail_Ok () {
        mag.ui.message.Disable (_State.network.single._multiplayer.world.join.select_Room, true);
        Room_Reset ();
        mag.sound.Tap ();
    }
    /// <summary>
    /// Tells the server the invite is cancelled, leaves the room and returns to a reloaded list.
    /// </summary>
    public void Input_Join_Cancel () {
        mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.invite_Cancel, string.Empty);
        PhotonNetwork.LeaveRoom (true);
        mag.ui.message.Disable (_State.network.single._multiplayer.world.join.select_Room, true);
        Room_Reset ();
        mag.sound.Tap ();
    }

    // Invite 

    public void Invite_Rejected__Receive (string Data) {
        if (PhotonNetwork.playerName == Data) {
            mag.ui.message.OK (_State.network.single._multiplayer.world.join.invite_Rejected, _text.invite_Rejected.title, _text.invite_Rejected.content, mag.ui.message.common.texts.ok);
            PhotonNetwork.LeaveRoom (true);
        }
    }
    public void Input_Invite_Rejected_Ok () {
        mag.ui.message.Disable (_State.network.single._multiplayer.world.join.select_Room, true);
        Room_Reset ();
        mag.sound.Tap ();
    }

    // Data Transfer

    public void Invite_Pass__Receive (string Data) {
        if (PhotonNetwork.playerName == Data) {
            mag.ui.message.Progress (mag.network.single.multiplayer.join._message.data_Transfer, false);
            mag.data.delete._Start (mag.data._key.id.auto_Save, mag.data.delete.__state.multiplay_World_Join);
            mag.sound.Bgm__Gameplay__Stop ();
            mag.bg.Sound__Disable ();
        }
    }
    /// <summary>
    /// Sends ten account fields joined by '¦' in a fixed order, from login flag to birth year. The
    /// receiving side depends on this order.
    /// </summary>
    public void Data_Transfer_Ready () {
        mag.main.State__Set (_State.network.single._multiplayer.world.join.data_Transfer);
        List <string> Account = new List <string> ();
        Account.Add (Bool__To__String (Global.account.is_Logined));
        Account.Add (Global.account.boku_Id);
        Account.Add (Global.account.register_Date);
        Account.Add (Global.account.portrait);
        Account.Add (Global.account.introduce);
        Account.Add (Global.account.user_Name);
        Account.Add (Global.account.gender.ToString ());
        Account.Add (Global.account.birthday.day.ToString ());
        Account.Add (Global.account.birthday.month.ToString ());
        Account.Add (Global.account.birthday.year.ToString ());
        mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.data_Account_Send, String_Merge (Account, "¦"));
    }
    /// <summary>
    /// Each Data__ handler splits on '¦' and reads the target player name first, then its payload.
    /// It acts only for this player, and its final step requests the next item, so the order is:
    /// world size, position, background, period, weather, dressing, world start, world files.
    /// </summary>
    public void Data__World_Size__Receive (string Data) {
        int i = 0;
        string[] strings = String_Resolve (Data, '¦');
        string player_Name = strings[i];
        i ++;
        string world_Size = strings[i];
        i ++;
        if (PhotonNetwork.playerName == player_Name) {
            // A new directory for the auto-save id is created and stored here.
            // Data__World__Receive later writes every world file into this path, so this step must
            // run first.
            Set (ref mag.data._key.directory.path, mag.data.Directory__New (mag.data._key.id.auto_Save));
            Directory_Create (_Path.local.save);
            Directory_Create (mag.data._key.directory.creation);
            Directory_Create (mag.data._key.directory.world);
            Directory_Create (mag.data._key.directory.path);
            string path = mag.data.File__Path__World_Size (mag.data._key.id.auto_Save);
            File_Write_Text (path, world_Size);
            mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.data_Position_Request, string.Empty);
        }
    }
    public void Data__Position__Receive (string Data) {
        int i = 0;
        string[] strings = String_Resolve (Data, '¦');
        string player_Name = strings[i];
        i ++;
        string position = strings[i];
        i ++;
        if (PhotonNetwork.playerName == player_Name) {
            string path = mag.data.File__Path__Player_Position (mag.data._key.id.auto_Save);
            File_Write_Text (path, position);
            mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.data_Background_Request, string.Empty);
        }
    }
    public void Data__Background__Receive (string Data) {
        int i = 0;
        string[] strings = String_Resolve (Data, '¦');
        string player_Name = strings[i];
        i ++;
        int background = String__To__Int (strings[i]);
        i ++;
        if (PhotonNetwork.playerName == player_Name) {
            string path = mag.data.File__Path__Background (mag.data._key.id.auto_Save);
            mag.data.File__Save__Int (background, path);
            mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.data_Period_Request, string.Empty);
        }
    }
    public void Data__Period__Receive (string Data) {
        int i = 0;
        string[] strings = String_Resolve (Data, '¦');
        string player_Name = strings[i];
        i ++;
        int period = String__To__Int (strings[i]);
        i ++;
        if (PhotonNetwork.playerName == player_Name) {
            string path = mag.data.File__Path__Period (mag.data._key.id.auto_Save);
            mag.data.File__Save__Int (period, path);
            mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.data_Weather_Request, string.Empty);
        }
    }
    public void Data__Weather__Receive (string Data) {
        int i = 0;
        string[] strings = String_Resolve (Data, '¦');
        string player_Name = strings[i];
        i ++;
        int weather = String__To__Int (strings[i]);
        i ++;
        if (PhotonNetwork.playerName == player_Name) {
            string path = mag.data.File__Path__Weather (mag.data._key.id.auto_Save);
            mag.data.File__Save__Int (weather, path);
            Data_Dressing_Send ();
        }
    }
    /// <summary>
    /// Saves the local block slot and dressing data, then reads the dressing file back and sends
    /// its text to the server. A copy is also kept in _data_Transfer.data.
    /// </summary>
    void Data_Dressing_Send () {
        mag.data.Save__Block_Slot ();
        mag.data.Save__Dressing ();
        string path = mag.data.File__Path__Dressing (mag.data._key.id.auto_Save);
        Set (ref mag.network.single.multiplayer.join._data_Transfer.data, File_Read_Text (path));
        mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.data_Dressing_Send, mag.network.single.multiplayer.join._data_Transfer.data);
    }
    /// <summary>
    /// Sets the loading bar's maximum to the number of world files the server will send, resets the
    /// received count and asks the server to start sending them.
    /// </summary>
    public void Data__World__Start__Receive (string Data) {
        int i = 0;
        string[] strings = String_Resolve (Data, '¦');
        string player_Name = strings[i];
        i ++;
        int progress_Max = String__To__Int (strings[i]);
        i ++;
        if (PhotonNetwork.playerName == player_Name) {
            mag.ui.loading.Progress_New (mag.ui.loading.types.flower, progress_Max);
            Zero (ref mag.network.single.multiplayer.join._data_Transfer.progress);
            mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.data_World_Start, string.Empty);
        }
    }
    /// <summary>
    /// Writes one world file under the saved directory and counts it. When the count reaches the
    /// loading maximum, for example the 40th of 40, the traverse state is set to client world and
    /// the loading screen starts its traverse transition.
    /// </summary>
    public void Data__World__Receive (string Data) {
        int i = 0;
        string[] strings = String_Resolve (Data, '¦');
        string player_Name = strings[i];
        i ++;
        string file_Name = strings[i];
        i ++;
        string txt = strings[i];
        i ++;
        if (PhotonNetwork.playerName == player_Name) {
            string path = mag.data._key.directory.path + str_Symbol_Slash + file_Name;
            File_Write_Text (path, txt);
            mag.network.single.multiplayer.join._data_Transfer.progress ++;
            mag.ui.loading.Progress_Set_Refresh (mag.network.single.multiplayer.join._data_Transfer.progress);
            if (mag.network.single.multiplayer.join._data_Transfer.progress >= mag.ui.loading.progress_Max) {
                Set (ref Global.multiplayer.traverse.state, Global.multiplayer.traverse.__state.client.world);
                mag.ui.loading.In (mag.ui.loading.states.traverse);
            }
        }
    }

    // Traverse

    public void Traverse () {
        Set (ref multi.__network.state, multi.__network._state.client);
        Set (ref multi.__network.type, multi.__network._type.world);
        Set (ref multi.room.type, Global.multiplayer.world.play.room_Type);
        Set (ref multi.room.password, Global.multiplayer.world.play.room_Password);
        mag.ui.gameplay.Network__Refresh ();
        multi.Multiplay_Start ();
        mag.multi.world.transfer.Send_Server (mag.multi.world.method.single.init_Complete, string.Empty);
    }
}
