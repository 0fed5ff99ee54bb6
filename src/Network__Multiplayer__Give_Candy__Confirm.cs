/*
 * Shows the confirm screen for a candy gift: the player and the selected guest drawn as idle
 * characters, with the amount between them. _Start builds the prefab once, sets up the menu with a
 * GIVE bottom button and draws names, amount and characters. _Update animates both figures and
 * keeps the guest's blinking in step with the player's. Confirm opens a yes/no message. A yes
 * takes the amount from the player's currency and closes the menu. Receive handles the other side,
 * adding candy when incoming data names a known guest.
 */
using UnityEngine;

public class Network__Multiplayer__Give_Candy__Confirm : MyBehaviour
{
    public Manager mag;
    public Network__Multiplayer multi;

    public GameObject prefab;
    GameObject obj;
    [System.NonSerialized] public Network__Multiplayer__Give_Candy__Confirm__Prefab cls;

    /// <summary>
    /// Slot ids for the two character images; number, set last, sizes the animation array.
    /// </summary>
    public Id id = new Id();
    public class Id
    {
        public int player;
        public int guest;

        public int number;
    }

    public Candy_Position candy_Position = new Candy_Position();
    public class Candy_Position
    {
        /// <summary>
        /// The amount label's X is standard minus offset for every character after the first, so
        /// longer amounts shift further.
        /// </summary>
        public readonly float standard = 2.000f;
        public readonly float offset = 1.500f;
    }

    public UI_Menu_Dressing._Animation[] _animations;
    public Bottom_Button bottom_Button = new Bottom_Button();
    public class Bottom_Button
    {
        public readonly float position = 0f;
    }

    public _Text _text = new _Text();
    public class _Text
    {
        public string title = "CONFIRM";
        public string guest_Name = "GUEST NAME";
        public string bottom_Button = "GIVE";

        public Confirm confirm = new Confirm();
        public class Confirm
        {
            public string title = "Give candy?";
            public string content = "Are you sure to give [Player_Name] [Number] candies?";
        }
    }

    public void Init()
    {
        // Ids must exist before Init__Animation sizes its array from id.number.
        Init__Id();
        Init__Animation();
    }

    private void Init__Id()
    {
        int i = -1;
        Order(ref i, ref id.player);
        Order(ref i, ref id.guest);

        Order(ref i, ref id.number);
    }

    private void Init__Animation()
    {
        _animations = new UI_Menu_Dressing._Animation[id.number];
        for (int i = 0; i < _animations.Length; i ++) { _animations[i] = new UI_Menu_Dressing._Animation(); }
    }

    /// <summary>
    /// Reached from the give screen's OK. The typed amount stays on multi.give_Candy.value and is
    /// read here rather than copied.
    /// </summary>
    public void _Start()
    {
        mag.ui.message.Disable(_State.network.multiplayer.common.menu.give_Candy.confirm, true);
        
        Instantiate();

        mag.ui.menu.Enable(mag.ui.menu._id.give_Candy_Confirm);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom(bottom_Button.position, _text.bottom_Button);
        False(mag.ui.menu.item_Page_Root);
        
        Setup();
        mag.sound.Tap();
    }

    private void Instantiate()
    {
        // Character images are built only when the prefab is newly instantiated. A surviving
        // instance keeps its images.
        if (Term__ObjInstantiate(ref obj, prefab, mag.ui.menu.root, "Give_Candy_Confirm"))
        {
            cls = obj.GetComponent<Network__Multiplayer__Give_Candy__Confirm__Prefab>();
            cls.Init();

            cls.image_Objs = new GameObject[cls.image_Pivots.Length];
            cls.images = new Player__Image[cls.image_Pivots.Length];
            for (int i = 0; i < cls.image_Pivots.Length; i ++)
            { mag.character.sprite.Image__Instantiate(ref cls.image_Pivots[i], ref cls.image_Objs[i], ref cls.images[i]); }
            // The second image's X scale is set to left, so it is drawn mirrored relative to the
            // first.
            ScaleSetX(cls.images[1].root, left);

            for (int i = 0; i < cls.image_Pivots.Length; i ++)
            {
                mag.character.sprite.Depth__Menu(ref cls.images[i]);
                Sprite_Color(ref cls.color_Sprites[i], ColorNew(0f, 183f, 238f));
            }
        }
    }

    public void _Destory()
    {
        if (obj != null)
        {
            Destroy(cls);
            Destroy(obj);
        }
    }

    public void Back()
    {
        _Destory();
        multi.give_Candy.Activate(true);
    }

    public void Close()
    {
        _Destory();
        mag.ui.menu.Close();
    }

    private void Setup()
    {
        // Restarts the shared menu blink sequence so both faces begin from the same step.
        One(ref mag.ui.menu.image.blink.step);
        Zero(ref mag.ui.menu.image.blink.timer);

        Refresh();
    }

    private void Refresh()
    {
        string candy = MyExtension.Value_Separate(multi.give_Candy.value).ToString();
        Label_Text(ref cls.candy_Label, candy);
        // With a one-character amount, X is 2.0. With three characters, it is 2.0 - 1.5 * 2 =
        // -1.0. The result is multiplied by Global.layout.direction.
        PosSetX(cls.candy_Root, (candy_Position.standard - candy_Position.offset * (candy.Length - 1)) * Global.layout.direction);

        Label_Text(ref cls.name_Labels[id.player], Global.account.user_Name);
        // The guest's real name is shown only on iPhone and only when the selected index is valid;
        // other platforms show the fixed placeholder.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            if (mag.guest.guests.Count > multi.guest_Profile.select) { Label_Text(ref cls.name_Labels[id.guest], mag.guest.guests[multi.guest_Profile.select].account.user_Name); }
        }
        else { Label_Text(ref cls.name_Labels[id.guest], _text.guest_Name); }

        // Overrides the color set during Instantiate with the palette blue each time the screen
        // refreshes.
        Sprite_Color_Array(ref cls.color_Sprites, _Palette._blue.a._2);
        
        //Player
        int image_Id = id.player;
        {
            // The image frame is chosen from the idle state plus the body and handheld dressing
            // ids.
            int body_Dressing_Id = mag.player.dressing_Id[_Dressing._type.body];
            int handheld_Dressing_Id = mag.player.dressing_Id[_Dressing._type.handheld];
            mag.character.sprite._Set(ref cls.images[image_Id], mag.character.image.state.Image(mag.character.state._id.idle.standard, body_Dressing_Id, handheld_Dressing_Id), mag.character.state._id.idle.standard, mag.player.dressing_Id, true, _Sprite.depth.menu.player_Image.start, true);
            mag.character.sprite.Menu__Head__Refresh(ref cls.images[image_Id].head, mag.player.dressing_Id);
            mag.character.sprite.handheld.Depth(ref cls.images[image_Id], handheld_Dressing_Id, mag.character.state._id.idle.standard);
            mag.character.state.standard.ground.Idle__Standard__Animation__Setup(cls.images[image_Id], mag.player.dressing_Id, ref _animations[image_Id].type, ref _animations[image_Id].timer, 
            ref _animations[image_Id].arm.right.root.angle, ref _animations[image_Id].arm.right.lower.angle, ref _animations[image_Id].arm.left.root.angle, ref _animations[image_Id].arm.left.lower.angle);
        }
        //Guest
        image_Id = id.guest;
        // The guest figure is drawn only when the selected index lies within the guest list;
        // otherwise that image is left untouched.
        if (mag.guest.guests.Count > multi.guest_Profile.select)
        {
            int body_Dressing_Id = mag.guest.guests[multi.guest_Profile.select].dressing_Id[_Dressing._type.body];
            int handheld_Dressing_Id = mag.guest.guests[multi.guest_Profile.select].dressing_Id[_Dressing._type.handheld];
            mag.character.sprite._Set(ref cls.images[image_Id], mag.character.image.state.Image(mag.character.state._id.idle.standard, body_Dressing_Id, handheld_Dressing_Id), mag.character.state._id.idle.standard, multi.guest_Profile.dressing_Id, true, _Sprite.depth.menu.player_Image.start, true);
            mag.character.sprite.Menu__Head__Refresh(ref cls.images[image_Id].head, multi.guest_Profile.dressing_Id);
            mag.character.sprite.handheld.Depth(ref cls.images[image_Id], handheld_Dressing_Id, mag.character.state._id.idle.standard);
            mag.character.state.standard.ground.Idle__Standard__Animation__Setup(cls.images[image_Id], mag.guest.guests[multi.guest_Profile.select].dressing_Id, ref _animations[image_Id].type, ref _animations[image_Id].timer, 
            ref _animations[image_Id].arm.right.root.angle, ref _animations[image_Id].arm.right.lower.angle, ref _animations[image_Id].arm.left.root.angle, ref _animations[image_Id].arm.left.lower.angle);
        }
    }

    public void _Update()
    {
        // Step is read before Blink_Run. If the player's blink advances the shared step, the
        // guest's eyes are set to the new step, so both blink together.
        int step = mag.ui.menu.image.blink.step;
        
        //Player
        int image_Id = 0;
        {
            mag.character.state.common.Blink_Run(ref cls.images[image_Id].head, ref mag.ui.menu.image.blink.step, ref mag.ui.menu.image.blink.timer, mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.face.direction, mag.player.dressing_Id);
            mag.character.state.standard.ground.Idle__Standard__Animation__Run(cls.images[image_Id], _animations[image_Id].type, ref _animations[image_Id].timer, 
            _animations[image_Id].arm.right.root.angle, _animations[image_Id].arm.right.lower.angle, _animations[image_Id].arm.left.root.angle, _animations[image_Id].arm.left.lower.angle);
            mag.character.sprite.handheld.Animation_Update(ref cls.images[image_Id], mag.player.dressing_Id);
        }
        //Guest
        image_Id = 1;
        // Only checks that any guest exists, not that the selected index is valid.
        if (mag.guest.guests.Count > 0)
        {
            if (step != mag.ui.menu.image.blink.step) { mag.character.state.common.Blink_Set(ref cls.images[image_Id].head, mag.player.dressing_Id, mag.ui.menu.image.face.direction, mag.ui.menu.image.face.sprite_Name.eyes, mag.ui.menu.image.blink.step); }
            mag.character.state.standard.ground.Idle__Standard__Animation__Run(cls.images[image_Id], _animations[image_Id].type, ref _animations[image_Id].timer, 
            _animations[image_Id].arm.right.root.angle, _animations[image_Id].arm.right.lower.angle, _animations[image_Id].arm.left.root.angle, _animations[image_Id].arm.left.lower.angle);
            mag.character.sprite.handheld.Animation_Update(ref cls.images[image_Id], multi.guest_Profile.dressing_Id);
        }
    }

    public void Confirm()
    {
        string name = _text.guest_Name;
        // Same rule as Refresh: the real guest name is used only on iPhone with a valid selection.
        if (Application.platform == RuntimePlatform.IPhonePlayer && mag.guest.guests.Count > multi.guest_Profile.select) { name = mag.guest.guests[multi.guest_Profile.select].account.user_Name; }
        string content = multi.give_Candy_Confirm._text.confirm.content;
        // The player-name and number keys in the content template are replaced with the guest name
        // and the formatted amount.
        String_Replace(ref content, str_Key_Player_Name, name);
        String_Replace(ref content, str_Key_Number, MyExtension.Value_Separate(multi.give_Candy.value).ToString());
        // English messages go through the variant that takes font types; other languages use the
        // dynamic font call alone.
        if (Global.setting.language == _Language.type.english.id)
        { mag.ui.message.Confirm_Font_Type(_State.network.multiplayer.common.menu.give_Candy.message_Confirm, multi.give_Candy_Confirm._text.confirm.title, content, bitmap, @dynamic); }
        else { mag.ui.message.Confirm(_State.network.multiplayer.common.menu.give_Candy.message_Confirm, multi.give_Candy_Confirm._text.confirm.title, content, @dynamic); }
        mag.sound.Tap();
    }

    public void Confirm__Input__Yes()
    {
        // Takes the amount off the player's currency by passing its negative to Change, then
        // closes the menu.
        mag.ui.currency.Change(MyExtension.Opposite(multi.give_Candy.value), true);
        Close();
    }

    public void Confirm__Input__No()
    {
        // Dismisses the message and returns the message state to the confirm screen without
        // changing any value.
        mag.ui.message.Disable(_State.network.multiplayer.common.menu.give_Candy.confirm, true);
        mag.sound.Tap();
    }

    /// <summary>
    /// Tries each guest in turn. Term_String_Get_Length fills name from a fresh copy of Data using
    /// that guest's name length. On a match, the remaining str is parsed as the amount.
    /// </summary>
    public void Receive(string Data)
    {
        if (mag.guest.Term_Have_Guest())
        {
            for (int i = 0; i < mag.guest.guests.Count; i ++)
            {
                string str = Data;
                string name = string.Empty;
                int name_Length = mag.guest.guests[i].name.Length;
                if (Term_String_Get_Length(ref name, ref str, name_Length) && name == mag.guest.guests[i].name)
                {
                    int candy = 0;
                    // A failed parse moves on to the next guest rather than stopping.
                    if (int.TryParse(str, out candy))
                    {
                        if (candy > 0)
                        {
                            mag.ui.currency.Change(candy, true);
                            mag.ui.gameplay.message.Candy_Receive(i, candy);
                        }
                        // Once a matching guest's amount parses, the search ends, even when the
                        // amount is zero or negative and nothing is added.
                        return;
                    }
                }
            }
        }
    }
}
