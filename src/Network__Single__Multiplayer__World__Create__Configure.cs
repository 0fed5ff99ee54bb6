/*
 * Runs the three-step flow for creating a multiplayer room: room name, then room type (public, or
 * private with a password), then a settings page whose confirmation starts the connection through
 * create.Connect__Start. Each step clears the message state, instantiates its panel, configures
 * the shared menu (close button as back, title, bottom button) and fills the panel from the
 * working _room. On forward entry _room is reloaded from the saved Global values. Back navigation
 * passes Is_Back so edits are kept. Type's bottom button and Setting__Back both go to region
 * selection with _from.create. The keyboard update methods act only once mag.ui.keyboard.done is
 * set, then return to the previous state.
 */
using System;

using UnityEngine;

using Photon;
using Photon.Pun;
using Photon.Realtime;
using ExitGames.Client.Photon;

public class Network__Single__Multiplayer__World__Create__Configure : MyBehaviour
{
    public Manager mag;
    public Network__Multiplayer multi;
    public Network__Single__Multiplayer__World__Create create;

    public GameObject room_Name_Prefab;
    GameObject room_Name_Obj;
    [NonSerialized] public Network__Single__Multiplayer__World__Create__Room_Name__Prefab room_Name_Cls;
    public GameObject type_Prefab;
    GameObject type_Obj;
    [NonSerialized] public Network__Single__Multiplayer__World__Create__Type__Prefab type_Cls;

    /// <summary>
    /// Working copy of the room being configured. It is only written to Global and PlayerPrefs in
    /// Setting__Confirm__Input__Yes, so backing out or closing without confirming leaves the saved
    /// values unchanged.
    /// </summary>
    public _Room _room = new _Room();
    public _Room_Name _room_Name = new _Room_Name();
    public _Type _type = new _Type();
    public _Setting _setting = new _Setting();
    #region Room Name
    /// <summary>
    /// Is_Back is true when returning from the Type step, which keeps the edited _room.name instead
    /// of reloading it from Global.
    /// </summary>
    public void Room_Name(bool Is_Back = false)
    {
        mag.ui.message.Disable(_State.network.single._multiplayer.world.create.room_Name.main, true);

        Room_Name__Instantiate();

        // UI - Menu
        mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.world.create.room_Name);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(mag.network.single._multiplayer._text.create_Process.title, -1);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _room_Name._text.bottom_Button);
        mag.ui.menu.Bottom_Button_On();

        Active(mag.ui.menu.item_Page_Root, false);

        Room_Name__Setup(Is_Back);

        mag.sound.Tap();
    }

    void Room_Name__Instantiate()
    {
        // The panel is created lazily and reused while it exists. Room_Name__Destory tears it down
        // whenever the flow leaves this step.
        if (room_Name_Obj == null)
        {
            room_Name_Obj = Instantiate(room_Name_Prefab);
            room_Name_Obj.name = "Multiplayer__World__Create__Room_Name";
            ParentSet(room_Name_Obj, mag.ui.menu.root);
            Obj_Reset(room_Name_Obj);
            room_Name_Cls = room_Name_Obj.GetComponent<Network__Single__Multiplayer__World__Create__Room_Name__Prefab>();
            room_Name_Cls.Init();
        }
    }
    void Room_Name__Destory()
    {
        if (room_Name_Obj != null)
        {
            // The component is destroyed along with its GameObject, whose reference is kept in
            // room_Name_Obj.
            Destroy(room_Name_Cls);
            Destroy(room_Name_Obj);
        }
    }

    public void Room_Name__Back()
    {
        Room_Name__Destory();

        // Back from the first step returns to the create Process menu instead of reopening an
        // earlier panel.
        mag.network.single.multiplayer.world.create.Process();
    }

    public void Room_Name__Close()
    {
        Room_Name__Destory();

        mag.ui.menu.Close();
    }

    void Room_Name__Setup(bool Is_Back)
    {
        if (!Is_Back)
        {
            // On forward entry the last saved name replaces any earlier unconfirmed edit.
            Set(ref _room.name, Global.multiplayer.world.create.room.name);
        }

        Language_Set(room_Name_Cls.room_Name_Text_Objs, ref room_Name_Cls.room_Name_Text_Labels, _room_Name._text.room_Name);

        Room_Name__Refresh__Column();
    }

    void Room_Name__Refresh__Column()
    {
        Label_Text(ref room_Name_Cls.input_Text_Label, _room.name);
    }

    public void Room_Name__Input__Column()
    {
        // The keyboard is pre-filled with the saved Global name, not the working _room.name.
        mag.ui.Keyboard__Open(_State.network.single._multiplayer.world.create.room_Name.keyboard, TouchScreenKeyboardType.Default, Global.multiplayer.world.create.room.name);

        mag.sound.Tap();
    }

    public void Room_Name__Keyboard__Update()
    {
        if (mag.ui.keyboard.done)
        {
            // Accepted text is applied only if it differs from the current name, and it is passed
            // through String_Crop_Tail with create._room.name__Length before being stored and
            // shown.
            if (mag.ui.Term__Keyboard__Inputted())
            {
                if (_room.name != mag.ui.keyboard.text)
                {
                    string name = mag.ui.keyboard.text;
                    String_Crop_Tail(ref name, create._room.name__Length);

                    Set(ref _room.name, name);

                    Room_Name__Refresh__Column();
                }
            }

            // The previous state is restored whether the input was accepted or not, so the
            // keyboard state never lingers.
            mag.main.State__Set__Prev();
        }
    }

    public void Room_Name__Input__Button_Bottom()
    {
        Room_Name__Destory();

        // Goes forward with Is_Back false, so Type reloads type and password from Global.
        Type();
    }
    #endregion
    #region Type
    public void Type(bool Is_Back = false)
    {
        mag.ui.message.Disable(_State.network.single._multiplayer.world.create.type.main, true);

        Type__Instantiate();

        // UI - Menu
        mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.world.create.type);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(mag.network.single._multiplayer._text.create_Process.title, -1);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _type._text.bottom_Button);
        mag.ui.menu.Bottom_Button_On();

        Active(mag.ui.menu.item_Page_Root, false);

        Type__Setup(Is_Back);

        mag.sound.Tap();
    }

    void Type__Instantiate()
    {
        // The component lookup and Init run only when Term__Instantiate returns true for type_Obj.
        if (mag.ui.menu.Term__Instantiate(ref type_Obj, type_Prefab, "Multiplayer__World__Create__Type"))
        {
            type_Cls = type_Obj.GetComponent<Network__Single__Multiplayer__World__Create__Type__Prefab>();
            type_Cls.Init();
        }
    }
    void Type__Destory()
    {
        if (type_Obj != null)
        {
            Destroy(type_Cls);
            Destroy(type_Obj);
        }
    }

    public void Type__Back()
    {
        Type__Destory();

        // Reopens the name step with Is_Back true so the edited name survives the round trip.
        Room_Name(true);
    }

    public void Type__Close()
    {
        Type__Destory();

        mag.ui.menu.Close();
    }

    void Type__Setup(bool Is_Back)
    {
        if (!Is_Back)
        {
            Set(ref _room.type, Global.multiplayer.world.create.room.type);
            // Type and password are reloaded together, so the lock state and the shown password
            // match the saved room.
            Set(ref _room.password, Global.multiplayer.world.create.room.password);
        }

        Language_Set(type_Cls.title_Text_Objs, ref type_Cls.title_Text_Labels, _type._text.type);

        Type__Refresh__Content();
    }

    /// <summary>
    /// Builds the content label from two colour-tagged parts. With the default texts a public room
    /// reads PUBLIC and (ANYONE CAN JOIN). A private room with password 1234 reads PRIVATE and
    /// PW1234PW. The public/private part comes first when Global.layout.direction is right and last
    /// otherwise. String_Language_Fix is applied to password_1 but not to the password or
    /// password_2.
    /// </summary>
    void Type__Refresh__Content()
    {
        string content = string.Empty;
        string public_Or_Private = string.Empty;
        string contents = string.Empty;
        if (_room.type == Global.multiplayer.world.create.room._type._public)
        {
            Set(ref public_Or_Private, "[000000]" + String_Language_Fix(_type._text._public) + str_BBCode_End);
            Set(ref contents, "[cea972]" + String_Language_Fix(_type._text.anyone) + str_BBCode_End);

            // A public room shows the _lock sprite on the button, and a private room shows the
            // unlock sprite.
            Sprite_Refresh(ref type_Cls.button_Lock_Sprite, _type._sprite_Name._lock, 0);
        }
        else
        {
            Set(ref public_Or_Private, "[000000]" + String_Language_Fix(_type._text._private) + str_BBCode_End);
            Set(ref contents, "[cea972]" + String_Language_Fix(_type._text.password_1) + _room.password + _type._text.password_2 + str_BBCode_End);

            Sprite_Refresh(ref type_Cls.button_Lock_Sprite, _type._sprite_Name.unlock, 0);
        }

        if (Global.layout.direction == right)
        {
            Set(ref content, public_Or_Private + str_Spacebar + contents);
        }
        else
        {
            Set(ref content, contents + str_Spacebar + public_Or_Private);
        }

        Language_Set(type_Cls.content_Text_Objs, ref type_Cls.content_Text_Labels, content);
    }

    /// <summary>
    /// The branch tests the working _room.type.
    /// </summary>
    public void Type__Input__Button_Lock()
    {
        // From public, the button opens a number-pad keyboard with empty text, and the type
        // becomes private only after Type__Keyboard__Update accepts a password. From private, it
        // switches straight back to public and leaves _room.password as it was.
        if (_room.type == Global.multiplayer.world.create.room._type._public)
        {
            mag.ui.Keyboard__Open(_State.network.single._multiplayer.world.create.type.keyboard, TouchScreenKeyboardType.NumberPad, string.Empty);
        }
        else
        {
            Set(ref _room.type, Global.multiplayer.world.create.room._type._public);
            Type__Refresh__Content();
        }

        mag.sound.Tap();
    }

    public void Type__Keyboard__Update()
    {
        if (mag.ui.keyboard.done)
        {
            if (mag.ui.Term__Keyboard__Inputted())
            {
                // Text equal to the stored _room.password changes nothing here, so the type stays
                // as it was. Otherwise the type becomes private and the password is cropped to
                // create._room.password__Length.
                if (_room.password != mag.ui.keyboard.text)
                {
                    Set(ref _room.type, Global.multiplayer.world.create.room._type._private);

                    string pw = mag.ui.keyboard.text;
                    String_Crop_Tail(ref pw, create._room.password__Length);
                    Set(ref _room.password, pw);

                    Type__Refresh__Content();
                }
            }
            else
            {
                // On cancelled or rejected input the content is only redrawn, so a public room
                // stays public.
                Type__Refresh__Content();
            }

            mag.main.State__Set__Prev();
        }
    }

    public void Type__Input__Button_Bottom()
    {
        Type__Destory();

        // The next step is region selection, tagged _from.create.
        mag.network.single.multiplayer.world.region._Start(mag.network.single.multiplayer.world.region._from.create);
    }
    #endregion
    #region Setting
    public void Setting()
    {
        mag.ui.message.Disable(_State.network.single._multiplayer.world.create.setting.main, true);

        // The setting panel is owned by multi and is created and destroyed through it, not through
        // this class.
        multi.Setting_Instantiate();

        // UI - Menu
        mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.setting);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(mag.network.single._multiplayer._text.create_Process.title, -1);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _setting._text.bottom_Button);
        mag.ui.menu.Bottom_Button_On();

        Active(mag.ui.menu.item_Page_Root, false);

        Setting__Setup();

        mag.sound.Tap();
    }

    public void Setting__Back()
    {
        // Back goes to region selection rather than Type, mirroring how this step is reached.
        multi.Setting_Destory();

        mag.network.single.multiplayer.world.region._Start(mag.network.single.multiplayer.world.region._from.create);
    }

    public void Setting__Close()
    {
        multi.Setting_Destory();

        mag.ui.menu.Close();
    }

    void Setting__Setup()
    {
        Language_Set(multi.setting_Cls.text_Objs, ref multi.setting_Cls.text_Labels, mag.network._text.multiplayer.setting.rule);

        // Language Alignment Fix.
        if (Global.setting.language != _Language.type.english.id)
        {
            Label_Language_Alignment(ref multi.setting_Cls.text_Labels[@dynamic], -1);
        }
        multi.Setting_Refresh();
    }

    public void Setting__Confirm()
    {
        mag.ui.message.Confirm(_State.network.single._multiplayer.world.create.setting.confirm, _setting._text.confirm.title, _setting._text.confirm.content);
        mag.sound.Tap();
    }

    public void Setting__Confirm__Input__Yes()
    {
        // The working values are committed to PlayerPrefs and Global before connecting, so the
        // next forward entry into the name and type steps starts from these values.
        PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.name,     ref Global.multiplayer.world.create.room.name,     _room.name);
        PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.type,     ref Global.multiplayer.world.create.room.type,     _room.type);
        PlayerPrefs_Save(Global._data_Name.multiplayer.world.create.room.password, ref Global.multiplayer.world.create.room.password, _room.password);

        mag.ui.message.Info_Content(_State.network.single._multiplayer.world.create.setting.creating, _setting._text.creating, true);

        // The creating message is shown before the connection starts. Connect__Creating__Close and
        // Connect__Fail both lead back to the setting main state.
        create.Connect__Start();
    }

    public void Setting__Confirm__Input__No()
    {
        mag.ui.message.Disable(_State.network.single._multiplayer.world.create.setting.main, true);
        mag.sound.Tap();
    }
    #region Create
    public void Connect__Creating__Close()
    {
        mag.ui.message.Disable(_State.network.single._multiplayer.world.create.setting.main, true);
        mag.sound.Tap();
    }

    public void Connect__Fail()
    {
        // Quit Photon.
        PhotonNetwork.Disconnect();

        mag.ui.message.OK(_State.network.single._multiplayer.world.create.setting.create_Fail,  _setting._text.create_Fail.title, _setting._text.create_Fail.content, mag.ui.message.common.texts.ok);
    }

    public void Connect__Fail__Input__Ok()
    {
        mag.ui.message.Disable(_State.network.single._multiplayer.world.create.setting.main, true);
        mag.sound.Tap();
    }
    #endregion
    #endregion
    public class _Room
    {
        public string name;
        /// <summary>
        /// Compared against Global.multiplayer.world.create.room._type._public and _private. Any
        /// value other than _public is treated as private when the content is drawn.
        /// </summary>
        public int type;
        public string password;
    }

    public class _Room_Name
    {
        public _Text _text = new _Text();

        public class _Text
        {
            public string room_Name  = "ROOM NAME";
            public string content    = "[Player_Name]'s World";
            public string bottom_Button = "NEXT";
        }
    }

    public class _Type
    {
        public _Sprite_Name _sprite_Name = new _Sprite_Name();
        public class _Sprite_Name
        {
            public readonly string _lock = "UI_Network_Multiplay_World_Create_Button_Lock";
            public readonly string unlock = "UI_Network_Multiplay_World_Create_Button_Unlock";
        }

        public _Text _text = new _Text();

        /// <summary>
        /// Default display strings. password_1 and password_2 wrap the password in
        /// Type__Refresh__Content, and _public, _private and anyone form the type label.
        /// </summary>
        public class _Text
        {
            public string type = "TYPE";
            public string _public = "PUBLIC";
            public string anyone = "(ANYONE CAN JOIN)";
            public string _private = "PRIVATE";
            public string password_1 = "PW"; // front
            public string password_2 = "PW"; // behind
            public string bottom_Button = "NEXT";
        }
    }

    public class _Setting
    {
        public _Text _text = new _Text();

        public class _Text
        {
            /// <summary>
            /// Bottom-button label for the setting step, whose confirmation commits _room and
            /// starts creating the room.
            /// </summary>
            public string bottom_Button = "CREATE";
            public Confirm confirm = new Confirm();
            public string creating = "ROOM IS CREATING";
            public string create_Success = "CREATE ROOM SUCCESS";
            public Create_Fail create_Fail = new Create_Fail();

            public class Confirm
            {
                public string title = "CREATE ROOM?";
                public string content = "REALLY TO CREATE ROOM?";
            }

            public class Create_Fail
            {
                public string title = "FAIL";
                public string content = "CREATE ROOM FAIL";
            }
        }
    }
}
