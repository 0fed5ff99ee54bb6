/*
 * Runs the host's in-game multiplayer menu. Init sets the ids of the menu buttons and invite
 * steps, creates the button array and fills in its sprites and texts. After that, Menu opens the
 * three-button menu and Menu__Refresh lays out the current page. The per-button helpers enable
 * Communication only when logged in, Player List only when a guest is present, and Invite Verify
 * only when invites are pending in world play. Invite-verify input is forwarded to
 * world.server_Invite, and setting and disconnect input is handed to multi. The Term_Have_Client
 * overloads report whether a named client is connected, and at which index.
 */
using UnityEngine;
[System.Serializable]
public class Network__Multiplayer__Server : MyBehaviour {
    public Manager mag;
    public Network__Multiplayer multi;
    public Network__Single single;
    public Network__Multiplayer__Client client;
    public Network__Multiplayer__World world;
    public Network__Multiplayer__Beside beside;
    //
    public _Menu _menu = new _Menu ();
    public _Setting _setting = new _Setting ();
    public _Invite _invite = new _Invite ();
    //
    public void Init () {
        Menu__Init ();
        Init__Invite ();
    }
    private void Init__Invite () {
        // The running counter passes by reference through every Order call, so the order of these
        // calls decides the step ids.
        int order = -1;
        Order (ref order, ref _invite._step.waiting);
        Order (ref order, ref _invite._step.send_Data);
        Order (ref order, ref _invite._step.send_World);
        Order (ref order, ref _invite._step.coming);
    }
    private void Menu__Init () {
        // The order of these calls sets the button ids and so their slot order across pages.
        // number is ordered after the six real buttons, and its value sizes the array, so a new
        // button must be ordered before it.
        int order = -1;
        Order (ref order, ref _menu.button._id.communication);
        Order (ref order, ref _menu.button._id.player_List);
        Order (ref order, ref _menu.button._id.invite_Verify);
        Order (ref order, ref _menu.button._id.setting);
        Order (ref order, ref _menu.button._id.room);
        Order (ref order, ref _menu.button._id.disconnect);
        Order (ref order, ref _menu.button._id.number);
        mag.ui.menu.Button__New (ref _menu.buttons, _menu.button._id.number);
        // The counter's final value, after all seven Order calls, is combined with the number of
        // slot objects to give the page count.
        Set (ref _menu.page_Max, mag.ui.menu.Page_Max_Set (order, mag.ui.menu.button_3_Button_Objs));
        Set (ref _menu.buttons[_menu.button._id.communication].sprite_Name, _menu.button._sprite_Name.communication);
        Set (ref _menu.buttons[_menu.button._id.player_List].sprite_Name, _menu.button._sprite_Name.player_List);
        Set (ref _menu.buttons[_menu.button._id.invite_Verify].sprite_Name, _menu.button._sprite_Name.invite_Verify);
        Set (ref _menu.buttons[_menu.button._id.setting].sprite_Name, _menu.button._sprite_Name.setting);
        Set (ref _menu.buttons[_menu.button._id.room].sprite_Name, _menu.button._sprite_Name.room);
        Set (ref _menu.buttons[_menu.button._id.disconnect].sprite_Name, _menu.button._sprite_Name.disconnect);
        Menu__Init__Text ();
    }
    /// <summary>
    /// Public and separate from Menu__Init so the labels can be set again without rebuilding the
    /// array or the sprite names.
    /// </summary>
    public void Menu__Init__Text () {
        Set (ref _menu.buttons[_menu.button._id.communication].text, _menu.button._text.communication);
        Set (ref _menu.buttons[_menu.button._id.player_List].text, _menu.button._text.player_List);
        Set (ref _menu.buttons[_menu.button._id.invite_Verify].text, _menu.button._text.invite_Verify);
        Set (ref _menu.buttons[_menu.button._id.setting].text, _menu.button._text.setting);
        Set (ref _menu.buttons[_menu.button._id.room].text, _menu.button._text.room);
        Set (ref _menu.buttons[_menu.button._id.disconnect].text, _menu.button._text.disconnect);
    }
    //
    public void Menu (int Page = 1) {
        // Puts the message layer into the server-menu state before the menu is drawn.
        mag.ui.message.Disable (_State.network.multiplayer.server.menu, true);
        mag.ui.gameplay.Enable (false);
        //
        mag.ui.menu.Enable (mag.ui.menu._id.button_3);
        mag.ui.menu.Button_Close (mag.ui.menu._close.close);
        mag.ui.menu.Title (_menu._text.title);
        //
        mag.ui.menu.Bottom_Disable ();
        // The item page root is hidden because this menu shows only buttons.
        Active (mag.ui.menu.item_Page_Root, false);
        Menu__Setup (Page);
        mag.sound.Tap ();
    }
    private void Menu__Setup (int Page) {
        Set (ref _menu.page, Page);
        Menu__Refresh ();
    }
    public void Menu__Refresh () {
        // The page value is passed with page_Max and the page roots, so an out-of-range page from
        // Menu__Input__Page is handled inside Page_Check.
        mag.ui.menu.Page_Check (_menu.page, _menu.page_Max, mag.ui.menu.button_3__Button__Page__Roots);
        //
        mag.ui.menu.Button_3_Layout_Button_3 ();
        for (int a = 0; a < mag.ui.menu.button_3_Button_Objs.Length; a++) {
            // Slot_To_Id turns the page and slot index into a button id. Any id at or beyond the
            // array length means the slot has no button on this page, and it is hidden.
            int id = mag.ui.menu.Slot_To_Id (_menu.page, mag.ui.menu.button_3_Button_Objs, a);
            if (id < _menu.buttons.Length) {
                mag.ui.menu.Button_3__Set (a, _menu.buttons, id);
                //
                if (id == _menu.button._id.communication) {
                    Menu__Refresh__Communication (a);
                } else if (id == _menu.button._id.player_List) {
                    Menu__Refresh__Player_List (a);
                } else if (id == _menu.button._id.invite_Verify) {
                    Menu__Refresh__Invite_Verify (a);
                } else {
                    mag.ui.menu.Button_3__On (a);
                    Active (mag.ui.menu.button_3_Prompt_Objs[a], false);
                }
            } else {
                Active (mag.ui.menu.button_3_Button_Objs[a], false);
            }
        }
    }
    private void Menu__Refresh__Communication (int Id) {
        // Both the enabled state and the prompt follow the login flag. The prompt object is hidden
        // when the player is logged out.
        mag.ui.menu.Button_3__Refresh (Id, Global.account.is_Logined);
        if (Global.account.is_Logined) {
            mag.ui.menu.Button_3__Prompt (Id, mag.account.Communication__Prompt ());
        } else {
            Active (mag.ui.menu.button_3_Prompt_Objs[Id], false);
        }
    }
    private void Menu__Refresh__Player_List (int Id) {
        // Enabled only while a guest is present. This button never shows a prompt.
        mag.ui.menu.Button_3__Refresh (Id, mag.guest.Term_Have_Guest ());
        Active (mag.ui.menu.button_3_Prompt_Objs[Id], false);
    }
    private void Menu__Refresh__Invite_Verify (int Id) {
        // Stays 0 outside world multiplayer, so the button is disabled there even if the invite
        // list holds names. With 3 pending invites in world play, the button is enabled and the
        // prompt shows 3.
        int invite_Count = 0;
        if (multi.Term_Multiplay_World ()) {
            Set (ref invite_Count, multi._name.invites.Count);
        }
        mag.ui.menu.Button_3__Refresh (Id, Term__Menu__Refresh__Invite_Verify (invite_Count));
        mag.ui.menu.Button_3__Prompt (Id, invite_Count);
    }
    private bool Term__Menu__Refresh__Invite_Verify (int invite_Count) {
        // Zero or a negative count disables the button.
        if (invite_Count > 0) {
            return true;
        }
        return false;
    }
    public void Menu__Input__Page (int Toggle) {
        // Toggle is added as given, so +1 and -1 step one page. Bounds are left to Page_Check in
        // the refresh.
        _menu.page += Toggle;
        Menu__Refresh ();
        mag.sound.Tap ();
    }
    public void Menu__Input__Communication () {
        // Does nothing while logged out, matching the disabled state set in
        // Menu__Refresh__Communication.
        if (Global.account.is_Logined) {
            mag.account.main.Menu (true);
        }
    }
    public void Menu__Input__Invite_Verify () {
        // Each invite-verify handler below checks the same world-play condition, so input is
        // ignored once the session is no longer a world.
        if (multi.Term_Multiplay_World ()) {
            world.server_Invite.Open ();
        }
    }
    public void Invite_Verify__Input__Button (int Id) {
        if (multi.Term_Multiplay_World ()) {
            world.server_Invite.Input_Button (Id);
        }
    }
    public void Invite_Verify__Input__Page (int Toggle) {
        if (multi.Term_Multiplay_World ()) {
            world.server_Invite.Input_Page (Toggle);
        }
    }
    public void Invite_Verify__Input__Confirm__Yes () {
        if (multi.Term_Multiplay_World ()) {
            world.server_Invite.Input_Confirm_Yes ();
        }
    }
    public void Invite_Verify__Input__Confirm__No () {
        if (multi.Term_Multiplay_World ()) {
            world.server_Invite.Input_Confirm_No ();
        }
    }
    public void Invite_Verify__Input__Confirm__Check_Box () {
        if (multi.Term_Multiplay_World ()) {
            world.server_Invite.Input_Confirm_Check_Box ();
        }
    }
    /// <summary>
    /// The settings screen is built in multi and then adjusted here. This class only supplies the
    /// title, the OK button and the label language.
    /// </summary>
    public void Setting () {
        mag.ui.message.Disable (_State.network.multiplayer.server.setting, true);
        multi.Setting_Instantiate ();
        //
        mag.ui.menu.Enable (mag.ui.menu._id.multiplayer.setting);
        mag.ui.menu.Button_Close (mag.ui.menu._close.back);
        mag.ui.menu.Title (_setting.title);
        //
        mag.ui.menu.Page_Disable ();
        mag.ui.menu.Bottom (_setting.bottom_Button.position, _setting.bottom_Button.text);
        mag.ui.menu.Bottom_Button_On ();
        Active (mag.ui.menu.item_Page_Root, false);
        multi.Setting_Refresh ();
        Setting_Refresh ();
        mag.sound.Tap ();
    }
    private void Setting_Refresh () {
        // Rule texts are localised first. After that, only the label at the dynamic index gets its
        // alignment adjusted, and only for languages other than English.
        Language_Set (multi.setting_Cls.text_Objs, ref multi.setting_Cls.text_Labels, mag.network._text.multiplayer.setting.rule);
        if (Global.setting.language != _Language.type.english.id) {
            Label_Language_Alignment (ref multi.setting_Cls.text_Labels[MyBehaviour.@dynamic]);
        }
    }
    public void Input_Setting_OK () {
        // Leaving settings is handled by multi.Setting_Back.
        multi.Setting_Back ();
    }
    public void Allow_Build_Refresh () {
        // Shows or hides multi's allow-build object according to the global allow-build setting.
        Active (ref multi._setting.allow_Build, Global.multiplayer.setting.allow_Build);
    }
    public void Input_Disconnect_Confirm_Yes () {
        // Starts the disconnect with the server state, so multi knows the host ended the session.
        multi.Disconnect_Initiative (multi._disconnect.states.server);
        mag.sound.Tap ();
    }
    public void Input_Disconnect_Confirm_No () {
        // Cancelling returns the message layer to the server-menu state instead of closing it.
        mag.ui.message.Disable (_State.network.multiplayer.server.menu, true);
        mag.sound.Tap ();
    }
    public void Disconnect () {
        // Closes any open menu and hides the chat root once the session ends.
        mag.ui.menu.Close ();
        Active (mag.ui.gameplay.chat_Root, false);
    }
    //
    public bool Term_Have_Client () {
        // True only in world play with at least one client name recorded.
        if (multi.__network.type == multi.__network._type.world &&
            multi._name.clients.Count > 0) {
            return true;
        }
        return false;
    }
    public bool Term_Have_Client (string Name) {
        // Also requires server mode. Names are compared with ==, which is exact and
        // case-sensitive, and the loop stops at the first match.
        if (multi.Term_Server_Mode () && Term_Have_Client () &&
            multi.__network.type == multi.__network._type.world) {
            for (int a = 0; a < multi._name.clients.Count; a++) {
                if (Name == multi._name.clients[a]) {
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Same test as the overload above, but it also writes the index of the first matching name to
    /// Id. When the result is false, Id keeps the caller's value.
    /// </summary>
    public bool Term_Have_Client (ref int Id, string Name) {
        if (multi.Term_Server_Mode () && Term_Have_Client () &&
            multi.__network.type == multi.__network._type.world) {
            for (int a = 0; a < multi._name.clients.Count; a++) {
                if (Name == multi._name.clients[a]) {
                    Set (ref Id, a);
                    return true;
                }
            }
        }
        return false;
    }
    //
    [System.Serializable]
    public class _Menu {
        /// <summary>
        /// Set by Menu__Init from the final Order counter and the number of slot objects per page.
        /// </summary>
        public int page_Max;
        public UI_Menu.Button[] buttons;
        public int page = 1;
        public Button button = new Button ();
        public _Text _text = new _Text ();
        //
        [System.Serializable]
        public class Button {
            public _Id _id = new _Id ();
            public _Sprite_Name _sprite_Name = new _Sprite_Name ();
            public _Text _text = new _Text ();
            //
            [System.Serializable]
            public class _Id {
                /// <summary>
                /// These ids are all 0 until Menu__Init orders them.
                /// </summary>
                public int communication;
                public int player_List;
                public int invite_Verify;
                public int setting;
                public int room;
                public int disconnect;
                public int number;
            }
            [System.Serializable]
            public class _Sprite_Name {
                /// <summary>
                /// Sprite names are copied onto each button once in Menu__Init.
                /// </summary>
                public string communication = "UI_Menu_Network_Message";
                public string player_List = "UI_Menu_Multiplay_Player";
                public string invite_Verify = "UI_Menu_Multiplay_Verify";
                public string setting = "UI_Menu_Main_Setting";
                public string room = "UI_Menu_Room";
                public string disconnect = "UI_Menu_Main_Quit";
            }
            [System.Serializable]
            public class _Text {
                /// <summary>
                /// Button captions are copied by Menu__Init__Text, which can be called again on its
                /// own.
                /// </summary>
                public string communication = "Communication";
                public string player_List = "PLAYER LIST";
                public string invite_Verify = "INVITE VERIFY";
                public string setting = "SETTING";
                public string room = "ROOM";
                public string disconnect = "DISCONNECT";
            }
        }
        [System.Serializable]
        public class _Text {
            public string title = "MULTIPLAY";
        }
    }
    [System.Serializable]
    public class _Setting {
        public string title = "SETTING";
        public Bottom_Button bottom_Button = new Bottom_Button ();
        //
        [System.Serializable]
        public class Bottom_Button {
            /// <summary>
            /// Fixed at 45. It is passed with the OK text to mag.ui.menu.Bottom when the setting
            /// page opens.
            /// </summary>
            public readonly float position = 45;
            public string text = "OK";
        }
    }
    [System.Serializable]
    public class _Invite {
        public int page;
        public int page_Max;
        /// <summary>
        /// step is compared against the ids in _step, which Init__Invite fills in the order
        /// waiting, send_Data, send_World, coming.
        /// </summary>
        public int step;
        public _Step _step = new _Step ();
        public int progress;
        public string title = "INVITE VERIFY";
        /// <summary>
        /// Display strings for the invite screen, ending in a space so a player label can follow.
        /// </summary>
        public string text = "PLAYER ";
        public string sprite_Name = "UI_Menu_Main_Profile";
        public _Message _message = new _Message ();
        [System.Serializable]
        public class _Step {
            public int waiting;
            public int send_Data;
            public int send_World;
            public int coming;
        }
        [System.Serializable]
        public class _Message {
            public Confirm confirm = new Confirm ();
            /// <summary>
            /// These message templates carry a [Player_Name] token that stands for the invited
            /// player's name.
            /// </summary>
            public string progress = "Sending data to [Player_Name]";
            public string coming = "[Player_Name] is coming in.";
            public Full full = new Full ();
            [System.Serializable]
            public class Confirm {
                /// <summary>
                /// Holds the state of the ban check box on the confirm dialog.
                /// </summary>
                public bool is_Ban;
                public string title = "[Player_Name] verify";
                public string content = "Allow [Player_Name] come in?";
                public string check_Box = "BAN THE PLAYER.";
            }
            [System.Serializable]
            public class Full {
                /// <summary>
                /// Title and content of the message shown when the room is full.
                /// </summary>
                public string title = "Full";
                public string content = "The room is full.";
            }
        }
    }
}
