/*
 * Drives the world cloud menu and holds state shared by its share and download parts. Init numbers
 * the two menu buttons, creates their entries and initialises download. Menu then shows the
 * buttons in a two-button menu. The class also owns the detail prefab, the world title shown in
 * it, and a transfer timer that callers start, poll with Term__Transfer_Timer and end.
 */
using System;
using UnityEngine;

public class Network__Single__World_Cloud : MyBehaviour
{
    public Manager mag;
    public Network__Single__World_Cloud__Share share;
    public Network__Single__World_Cloud__Download download;

    public GameObject detail_Prefab;
    GameObject detail_Obj;
    [NonSerialized]
    public Network__Single__World_Cloud__Detail__Prefab detail_Cls;

    public _Menu _menu = new _Menu();

    public class _Menu
    {
        /// <summary>
        /// Created by Button__New in Menu__Init with _id.number entries, then given sprite names
        /// and texts by id.
        /// </summary>
        public UI_Menu.Button[] buttons;
        public Button button = new Button();
        public _Text _text = new _Text();

        public class Button
        {
            public _Id _id = new _Id();
            public Sprite_Name sprite_Name = new Sprite_Name();
            public Text text = new Text();

            public class _Id
            {
                public int share;
                public int download;
                public int number;
            }
            public class Sprite_Name
            {
                public readonly string share = "UI_Menu_Network_Cloud_Upload";
                public readonly string download = "UI_Menu_Network_Cloud_Download";
            }
            public class Text
            {
                public string share = "SHARE";
                public string download = "DOWNLOAD";
            }
        }

        public class _Text
        {
            public string title = "WORLD CLOUD";
        }
    }

    public _Detail _detail = new _Detail();

    public class _Detail
    {
        public string world_Title = string.Empty;
        public readonly int world_Title_Length = 30;
    }

    public _Transfer _transfer = new _Transfer();

    public class _Transfer
    {
        public string path;
        public int progress;
        public Per_Frame per_Frame = new Per_Frame();

        public class Per_Frame
        {
            public readonly int upload = 50;
        }

        public bool active;
        public float timer;
        public float time;
        public _Time _time = new _Time();

        public class _Time
        {
            public readonly float screenshot = 20;
            public readonly float txt = 10;
        }
    }

    public _Zip _zip = new _Zip();

    public class _Zip
    {
        public string path;
        public readonly string filename = "World.zip";
    }

    public void Init()
    {
        Menu__Init();
        download.Init();
    }

    void Menu__Init()
    {
        // Ids come through Order from one counter that starts at -1. number is ordered last, after
        // share and download, and serves as the button count for Button__New and
        // Button_2_Set_Array.
        int n = -1;
        Order(ref n, ref _menu.button._id.share);
        Order(ref n, ref _menu.button._id.download);
        Order(ref n, ref _menu.button._id.number);
        mag.ui.menu.Button__New(ref _menu.buttons, _menu.button._id.number);
        Set(ref _menu.buttons[_menu.button._id.share].sprite_Name, _menu.button.sprite_Name.share);
        Set(ref _menu.buttons[_menu.button._id.download].sprite_Name, _menu.button.sprite_Name.download);
        Menu__Init__Text();
    }

    /// <summary>
    /// Writes only the button texts, so it can be called again without recreating the buttons.
    /// </summary>
    public void Menu__Init__Text()
    {
        Set(ref _menu.buttons[_menu.button._id.share].text, _menu.button.text.share);
        Set(ref _menu.buttons[_menu.button._id.download].text, _menu.button.text.download);
    }

    public void Menu()
    {
        mag.ui.message.Disable(_State.network.single.world_Cloud.main, true);
        mag.ui.gameplay.Enable(false);
        mag.ui.menu.Enable(mag.ui.menu._id.button_2);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_menu._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);
        Menu__Refresh();
        mag.sound.Tap();
    }

    void Menu__Refresh()
    {
        mag.ui.menu.Button_2_Layout_Button_2();
        mag.ui.menu.Button_2_Set_Array(_menu.buttons, _menu.button._id.number);
    }

    public void Detail__Instantiate()
    {
        // detail_Cls is fetched and initialised only when Term__Instantiate returns true.
        if (mag.ui.menu.Term__Instantiate(ref detail_Obj, detail_Prefab, "World__Cloud__Detail"))
        {
            detail_Cls = detail_Obj.GetComponent<Network__Single__World_Cloud__Detail__Prefab>();
            detail_Cls.Init();
        }
    }

    public void Detail__Destory()
    {
        if (detail_Obj != null)
        {
            Destroy(detail_Cls);
            Destroy(detail_Obj);
        }
    }

    public void Detail__Close()
    {
        Detail__Destory();
        mag.ui.menu.Close();
    }

    public void Detail__World_Title__Set(string String)
    {
        _detail.world_Title = String;
        // The stored title is passed to String_Crop_Tail with the limit world_Title_Length, which
        // is 30.
        String_Crop_Tail(ref _detail.world_Title, _detail.world_Title_Length);
    }

    public void Detail__World_Title__Check()
    {
        // An empty title is replaced by share's detail content text, with the player-name key
        // swapped for the account user name. That text goes through the same crop as a typed
        // title.
        if (_detail.world_Title.Length == 0)
        {
            string str = share._detail._text.content;
            String_Replace(ref str, str_Key_Player_Name, Global.account.user_Name);
            Detail__World_Title__Set(str);
        }
    }

    public void Transfer_Timer__Start(float Time_)
    {
        // Starting resets the elapsed timer, stores the duration and marks the transfer active.
        // Ending resets the timer and clears active but leaves time unchanged.
        Zero(ref _transfer.timer);
        Set(ref _transfer.time, Time_);
        True(ref _transfer.active);
    }

    public void Transfer_Timer__End()
    {
        Zero(ref _transfer.timer);
        False(ref _transfer.active);
    }

    public bool Term__Transfer_Timer()
    {
        // Returns whatever Term_Timer reports for the elapsed timer against time, with true passed
        // through.
        if (Term_Timer(ref _transfer.timer, _transfer.time, true))
        {
            return true;
        }
        return false;
    }
}
