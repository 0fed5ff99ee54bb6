/*
 * Runs the region-selection step shared by world creation and world joining. Init must run first:
 * it numbers the two callers and builds sprite_Names, indexed by server id. _Start records the
 * caller, sets the message state and the menu title, instantiates the prefab and fills it through
 * Setup, which shows one flag per server id and puts the cursor on the saved
 * Global.multiplayer.world.server_Id. Input__Region saves a new choice. Back and
 * Input__Bottom_Button destroy the prefab and hand control to the caller's previous or next step.
 */
using System;
using UnityEngine;

public class Network__Single__Multiplayer__World__Region : MyBehaviour
{
    public Manager mag;
    public GameObject prefab;
    /// <summary>
    /// Holds the instantiated prefab so that _Destory can remove it; cls is that prefab's
    /// component.
    /// </summary>
    GameObject obj;
    [NonSerialized]
    public Network__Single__Multiplayer__World__Region__Prefab cls;
    public _From _from = new _From();
    /// <summary>
    /// Set by _Start and compared with _from.create in Start__State, Back and Input__Bottom_Button.
    /// Any value other than create is handled as the join flow.
    /// </summary>
    int from;
    public _Sprite_Name _sprite_Name = new _Sprite_Name();
    string[] sprite_Names;
    public _Text _text = new _Text();

    public class _From
    {
        public int create;
        public int join;
    }

    public class _Sprite_Name
    {
        public readonly string us_East = "UI_Network_Multiplay_Region_US_East";
        public readonly string us_West = "UI_Network_Multiplay_Region_US_West";
        public readonly string canada = "UI_Network_Multiplay_Region_Canada";
        public readonly string europe = "UI_Network_Multiplay_Region_Europe";
        public readonly string australia = "UI_Network_Multiplay_Region_Australia";
        public readonly string brazil = "UI_Network_Multiplay_Region_Brazil";
        public readonly string russia = "UI_Network_Multiplay_Region_Russia";
        public readonly string china = "UI_Network_Multiplay_Region_China";
        public readonly string taiwan = "UI_Network_Multiplay_Region_Taiwan";
        public readonly string japan = "UI_Network_Multiplay_Region_Japan";
        public readonly string korea = "UI_Network_Multiplay_Region_Korea";
        public readonly string singapore = "UI_Network_Multiplay_Region_Singapore";
        public readonly string india = "UI_Network_Multiplay_Region_India";
        public readonly string saudi_Arabia = "UI_Network_Multiplay_Region_Saudi_Arabia";
    }

    public class _Text
    {
        public Title title = new Title();
        public string select_Server = "SELECT SERVER:";
        public string bottom_Button = "NEXT";

        public class Title
        {
            public string join = "SELECT REGION";
        }
    }

    public void Init()
    {
        Init__From();
        Init__Sprite_Name();
    }

    void Init__From()
    {
        // Both ids are drawn through Order from one counter that starts at -1, with create
        // assigned first and join second.
        int x = -1;
        Order(ref x, ref _from.create);
        Order(ref x, ref _from.join);
    }

    void Init__Sprite_Name()
    {
        // The length is the server count, and each entry is written at its server id. Setup reads
        // the array by flag index, so flag n shows the sprite for server id n.
        sprite_Names = new string[_Network.server.id.number];
        Set(ref sprite_Names[_Network.server.id.us_East], _sprite_Name.us_East);
        Set(ref sprite_Names[_Network.server.id.us_West], _sprite_Name.us_West);
        Set(ref sprite_Names[_Network.server.id.canada], _sprite_Name.canada);
        Set(ref sprite_Names[_Network.server.id.europe], _sprite_Name.europe);
        Set(ref sprite_Names[_Network.server.id.australia], _sprite_Name.australia);
        Set(ref sprite_Names[_Network.server.id.brazil], _sprite_Name.brazil);
        Set(ref sprite_Names[_Network.server.id.russia], _sprite_Name.russia);
        Set(ref sprite_Names[_Network.server.id.china], _sprite_Name.china);
        Set(ref sprite_Names[_Network.server.id.taiwan], _sprite_Name.taiwan);
        Set(ref sprite_Names[_Network.server.id.japan], _sprite_Name.japan);
        Set(ref sprite_Names[_Network.server.id.korea], _sprite_Name.korea);
        Set(ref sprite_Names[_Network.server.id.singapore], _sprite_Name.singapore);
        Set(ref sprite_Names[_Network.server.id.india], _sprite_Name.india);
        Set(ref sprite_Names[_Network.server.id.saudi_Arabia], _sprite_Name.saudi_Arabia);
    }

    public void _Start(int From)
    {
        int state = 0;
        string title = string.Empty;
        Start__State(ref state, ref title, From);
        mag.ui.message.Disable(state, true);
        // Instantiate must come before Setup, which reads cls. Setup also relies on Init having
        // filled sprite_Names.
        Instantiate();
        mag.ui.menu.Enable(mag.ui.menu._id.multiplayer.world.region);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom(mag.ui.menu._button.bottom.position_X.side, _text.bottom_Button);
        mag.ui.menu.Bottom_Button_On();
        Active(mag.ui.menu.item_Page_Root, false);
        Setup();
        mag.sound.Tap();
    }

    void Start__State(ref int State, ref string Title, int From)
    {
        Set(ref from, From);
        if (from == _from.create)
        {
            Set(ref State, _State.network.single._multiplayer.world.create.region);
            Set(ref Title, mag.network.single._multiplayer._text.create_Process.title);
        }
        else
        {
            Set(ref State, _State.network.single._multiplayer.world.join.region);
            Set(ref Title, _text.title.join);
        }
    }

    void Instantiate()
    {
        // cls is fetched and initialised only when Term__Instantiate returns true; otherwise cls
        // keeps the value it already had.
        if (mag.ui.menu.Term__Instantiate(ref obj, prefab, "Multiplayer__World__Region"))
        {
            cls = obj.GetComponent<Network__Single__Multiplayer__World__Region__Prefab>();
            cls.Init();
        }
    }

    void _Destory()
    {
        // The component is destroyed before its object. When obj is null, as it is before the
        // first instantiation, nothing happens.
        if (obj != null)
        {
            Destroy(cls);
            Destroy(obj);
        }
    }

    public void Back()
    {
        _Destory();
        if (from == _from.create)
        {
            mag.network.single.multiplayer.world.create.configure.Type(true);
        }
        else
        {
            mag.network.single.multiplayer.world.join.Process();
        }
    }

    public void Close()
    {
        _Destory();
        mag.ui.menu.Close();
    }

    void Setup()
    {
        MyBehaviour.Language_Set(cls.text_Objs, ref cls.text_Labels, _text.select_Server);
        for (int n = 0; n < cls.region_Objs.Length; n++)
        {
            // Flags beyond the server count are hidden. For example, with 14 server ids and 16
            // flag objects, flags 14 and 15 are deactivated.
            if (n < _Network.server.id.number)
            {
                MyBehaviour.Active(cls.region_Objs[n], true);
                MyBehaviour.Sprite_Refresh(ref cls.region_Sprites[n], sprite_Names[n]);
            }
            else
            {
                MyBehaviour.Active(cls.region_Objs[n], false);
            }
        }
        Refresh__Cursor();
    }

    void Refresh__Cursor()
    {
        // The cursor is reparented under the flag at the saved server id and then passed to
        // Obj_Reset. The id must be below region_Objs.Length.
        MyBehaviour.ParentSet(cls.cursor_Obj, cls.region_Objs[Global.multiplayer.world.server_Id]);
        MyBehaviour.Obj_Reset(cls.cursor_Obj);
    }

    public void Input__Region(int Id)
    {
        // Tapping the region that is already selected neither saves nor moves the cursor, but it
        // still plays the tap sound. A new id goes to PlayerPrefs_Save along with a ref to
        // Global.multiplayer.world.server_Id.
        if (Global.multiplayer.world.server_Id != Id)
        {
            MyBehaviour.PlayerPrefs_Save(Global._data_Name.multiplayer.world.server_Id, ref Global.multiplayer.world.server_Id, Id);
            Refresh__Cursor();
        }
        mag.sound.Tap();
    }

    public void Input__Bottom_Button()
    {
        // The prefab is destroyed first. Creation then continues to its settings step, and joining
        // continues to room selection, tagged as coming from server selection.
        _Destory();
        if (from == _from.create)
        {
            mag.network.single.multiplayer.world.create.configure.Setting();
        }
        else
        {
            mag.network.single.multiplayer.world.join.select_Room._Start(mag.network.single.multiplayer.world.join.select_Room._from.select_Server);
        }
    }
}
