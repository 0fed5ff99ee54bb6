/*
 * Builds the Join menu with two buttons, Quick Join and Select a Server, and routes each choice.
 * Quick join goes to room selection with select_Room._from.quick_Join, and select server goes to
 * region selection with _from.join. Init must run before Process, because Process__Setup hands the
 * menu the _process.buttons array created in Process__Init.
 */
using UnityEngine;

public class Network__Single__Multiplayer__World__Join : MyBehaviour
{
    public Manager mag;

    // Select Room
    public Network__Single__Multiplayer__World__Join__Select_Room select_Room;

    // Process
    public _Process _process = new _Process();

    public void Init()
    {
        Process__Init();

        select_Room.Init();
    }

    void Process__Init()
    {
        // One counter starting at -1 is passed through each Order call in turn. number is ordered
        // last and is then used as the button count.
        int id = -1;
        Order(ref id, ref _process.button._id.quick_Join);
        Order(ref id, ref _process.button._id.select_Server);
        Order(ref id, ref _process.button._id.number);

        // The button array is sized by _id.number, then each entry is indexed by its id to assign
        // its sprite.
        mag.ui.menu.Button__New(ref _process.buttons, _process.button._id.number);
        Set(ref _process.buttons[_process.button._id.quick_Join].sprite_Name, _process.button._sprite_Name.quick_Join);
        Set(ref _process.buttons[_process.button._id.select_Server].sprite_Name, _process.button._sprite_Name.select_Server);

        Process__Init__Text();
    }

    /// <summary>
    /// Button texts are set apart from the sprites in a public method, so the texts can be
    /// reapplied alone.
    /// </summary>
    public void Process__Init__Text()
    {
        Set(ref _process.buttons[_process.button._id.quick_Join].text, _process.button._text.quick_Join);
        Set(ref _process.buttons[_process.button._id.select_Server].text, _process.button._text.select_Server);
    }

    public void Process()
    {
        mag.ui.message.Disable(_State.network.single._multiplayer.world.join.process, true);

        mag.ui.menu.Enable(mag.ui.menu._id.button_3);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_process._text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();

        Active(mag.ui.menu.item_Page_Root, false);

        Process__Setup();

        mag.sound.Tap();
    }

    void Process__Setup()
    {
        // The button_3 menu is laid out for two buttons, and the prompt is disabled.
        mag.ui.menu.Button_3_Layout_Button_2();
        mag.ui.menu.Button_3_Set_Array(_process.buttons, _process.button._id.number);
        mag.ui.menu.Button_3__Prompt__Disable();
    }

    public void Process__Input__Quick_Join()
    {
        // Goes through mag to reach the join select_Room, but passes this object's
        // select_Room._from.quick_Join as the origin.
        mag.network.single.multiplayer.world.join.select_Room._Start(select_Room._from.quick_Join);
    }

    public void Process__Input__Select_Server()
    {
        mag.network.single.multiplayer.world.region._Start(mag.network.single.multiplayer.world.region._from.join);
    }
    #region _
    public class _Process
    {
        public UI_Menu.Button[] buttons;
        public Button button = new Button();
        public class Button
        {
            public _Id _id = new _Id();
            public class _Id
            {
                /// <summary>
                /// Filled in by Process__Init. They index _process.buttons, so they are only valid
                /// after Init.
                /// </summary>
                public int quick_Join;
                public int select_Server;
                public int number; // terminator
            }

            public _Sprite_Name _sprite_Name = new _Sprite_Name();
            public class _Sprite_Name
            {
                public readonly string quick_Join = "UI_Menu_Network_Quick";
                public readonly string select_Server = "UI_Menu_Main_World";
            }

            public _Text _text = new _Text();
            public class _Text
            {
                public string quick_Join = "Quick Join";
                public string select_Server = "Select a Server";
            }
        }

        public _Text _text = new _Text();
        public class _Text
        {
            public string title = "JOIN";
        }
    }
    #endregion
}
