/*
 * Runs the keypad screen where the player types how many candies to give the selected guest.
 * Activate shows it, instantiating the prefab once and either starting from zero or, when coming
 * back from the confirm screen, keeping the typed amount. Input_Number, Input_Back and Input_Clear
 * edit value and redraw the current, give and remain figures. Each press holds its button in a
 * pressed look until Keyboard_Update's timer releases it. Input_Ok hands off to the confirm screen
 * only when the amount is positive and covered by the current candy, and leaves value set for that
 * screen to read.
 */
using UnityEngine;

public class Network__Multiplayer__Give_Candy : MyBehaviour
{
    public Manager mag;
    public Network__Multiplayer multi;
    public Network__Multiplayer__Guest__Profile guest_Profile;

    public GameObject prefab;
    GameObject obj;
    /// <summary>
    /// Component on the instantiated prefab that holds every label and sprite this screen draws. It
    /// is assigned only inside Instantiate, so Activate must run before any text or button refresh.
    /// </summary>
    [System.NonSerialized] public Network__Multiplayer__Give_Candy__Prefab cls;

    [System.NonSerialized] public string title = "GIVE CANDY";
    [System.NonSerialized] public string guest_Name_Editor = "GUEST NAME";

    /// <summary>
    /// Amount being typed. It is zeroed by Setup, Input_Clear and Input_Back, but not by _Destory,
    /// so the confirm screen can still read it through multi.give_Candy.value.
    /// </summary>
    [System.NonSerialized] public int value;
    /// <summary>
    /// Input_Number accepts a digit only while value has fewer than this many digits, which caps
    /// the amount at 999999.
    /// </summary>
    public readonly int value_Length_Limit = 6;

    public Buttons[] buttons;
    public Button button = new Button();
    public class Button
    {
        /// <summary>
        /// Seconds a pressed button keeps its down look before Keyboard_Update lets it spring back.
        /// </summary>
        public float time = 0.100f;
        /// <summary>
        /// Text or icon is raised by this amount on an up button and lowered by its opposite on a
        /// down button.
        /// </summary>
        public float text_Position_Offset = 0.500f;
        public string sprite_Name = "UI_Menu_Give_Candy_Button";

        public Id id = new Id();
        public class Id
        {
            public int clear;
            public int back;
            public int ok;

            public int number;
            /// <summary>
            /// One id per digit; index i is the button for digit i, as Input_Number passes the
            /// digit itself as the index.
            /// </summary>
            public int[] numbers = new int[10];
        }
    }
    public readonly int text_Position_X_Length = 67;
    public readonly int text_Remain_Position_X_Offset = 4;

    public Texts texts = new Texts();
    public class Texts
    {
        public string give_Candy_To = "GIVE CANDY TO:";
        public string current = "CURRENT";
        public string give = "GIVE";
        public string remain = "REMAIN";
        public string clear = "CLEAR";
        public string ok = "OK";
    }

    public void Init()
    {
        // Init_Array must run first, because Init_Buttons sizes its array from button.id.number,
        // which only Init_Array sets.
        Init_Array();
        Init_Buttons();
    }

    private void Init_Array()
    {
        // Ids follow the order of these calls. number is filled last, so it ends up as the button
        // count. The range checks in Button_Refresh and Button_Press rely on the digit ids sitting
        // between numbers[0] and the last entry.
        int i = -1;
        Order(ref i, ref button.id.clear);
        Order(ref i, ref button.id.back);
        Orders(ref i, ref button.id.numbers);
        Order(ref i, ref button.id.ok);

        Order(ref i, ref button.id.number);
    }

    private void Init_Buttons()
    {
        buttons = new Buttons[button.id.number];
        // Every slot gets an object so that later code can read active and timer without null
        // checks.
        for (int i = 0; i < buttons.Length; i++) { buttons[i] = new Buttons(); }
    }

    public class Buttons
    {
        public bool active;
        public float timer;
    }

    /// <summary>
    /// Is_Back is true when returning from the confirm screen. In that case, Setup is skipped so
    /// the typed amount survives, and only texts and buttons are redrawn.
    /// </summary>
    public void Activate(bool Is_Back = false)
    {
        mag.ui.message.Disable(_State.network.multiplayer.common.menu.give_Candy.set_Value, true);

        Instantiate();

        mag.ui.menu.Enable(mag.ui.menu._id.give_Candy);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();
        Active(mag.ui.menu.item_Page_Root, false);
        
        if (!Is_Back) { Setup(); } else { Language_Set_Texts(); Reset(); }
        
        mag.sound.Tap();
    }

    private void Instantiate()
    {
        // Reuses the prefab instance while it exists; _Destory clears it, so the next Activate
        // builds a fresh one and re-runs cls.Init.
        if (obj == null)
        {
            obj = Instantiate(prefab);
            obj.name = "Give_Candy";
            ParentSet(obj, mag.ui.menu.root);
            Obj_Reset(obj);

            cls = obj.GetComponent<Network__Multiplayer__Give_Candy__Prefab>();
            cls.Init();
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
        // Leaves this screen for the guest profile screen; value is left as it is.
        mag.multi.guest_Profile._Start();
    }

    public void Close()
    {
        _Destory();
        mag.ui.menu.Close();
    }

    private void Setup()
    {
        // Only a fresh entry clears the amount.
        Zero(ref value);

        Language_Set_Texts();
        
        Reset();
    }

    private void Language_Set_Texts()
    {
        Language_Set(cls.give_Candy_To_Text_Objs, ref cls.give_Candy_To_Text_Labels, texts.give_Candy_To);
        Language_Set(cls.current_Text_Objs, ref cls.current_Text_Labels, texts.current);
        Language_Set(cls.give_Text_Objs, ref cls.give_Text_Labels, texts.give);
        Language_Set(cls.remain_Text_Objs, ref cls.remain_Text_Labels, texts.remain);
        Language_Set(cls.keyboard_Clear_Text_Objs, ref cls.keyboard_Clear_Text_Labels, texts.clear);
        Language_Set(cls.keyboard_Ok_Text_Objs, ref cls.keyboard_Ok_Text_Labels, texts.ok);
    }

    public void Reset()
    {
        // The guest name is written only when the selected index lies within the guest list;
        // otherwise the label keeps whatever text it had.
        if (mag.guest.guests.Count > guest_Profile.select)
        {
            Label_Text(ref cls.guest_Name_Label, mag.guest.guests[guest_Profile.select].account.user_Name);
            Label_Language_Alignment(ref cls.guest_Name_Label);
        }
        
        Refresh_Text();

        for (int i = 0; i < buttons.Length; i++)
        {
            // Clearing active first matters: Button_Refresh skips any button still marked pressed.
            False(ref buttons[i].active);
            Button_Refresh(i);
        }
    }

    public void Refresh_Text()
    {
        // Current candy is read from Global.currency.candy on each refresh, not cached.
        Label_Text(ref cls.current_Value_Label, MyExtension.Value_Separate(Global.currency.candy).ToString());

        // The give amount is always shown with a leading minus, so zero appears as "-0". It turns
        // red once the amount is above zero.
        string _value = "-" + MyExtension.Value_Separate(value).ToString();
        Label_Text(ref cls.keyboard_Value_Label, _value);

        Label_Text(ref cls.give_Value_Label, _value);
        if (value > 0) { Refresh_Text_Color(ref cls.give_Text_Labels, ref cls.give_Value_Label, _Palette.red); }
        else { Refresh_Text_Color(ref cls.give_Text_Labels, ref cls.give_Value_Label, _Palette._brown.b._3); }

        // Remain can go negative. For example, with 500 candies and 600 typed, remain is -100,
        // shown as "-" plus the formatted 100, in red.
        int remain = Global.currency.candy - value;
        if (remain >= 0)
        { Label_Text(ref cls.remain_Value_Label, MyExtension.Value_Separate(remain).ToString()); }
        else
        {
            int positive_Value = MyExtension.Opposite(remain);
            Label_Text(ref cls.remain_Value_Label, "-" + MyExtension.Value_Separate(positive_Value).ToString());
        }
        if (remain >= 0) { Refresh_Text_Color(ref cls.remain_Text_Labels, ref cls.remain_Value_Label, _Palette._brown.b._3); }
        else { Refresh_Text_Color(ref cls.remain_Text_Labels, ref cls.remain_Value_Label, _Palette.red); }
    }

    private void Refresh_Text_Color(ref UILabel[] Labels, ref UILabel Label, Color ColoR)
    {
        Language_Color(ref Labels, ColoR);
        Label_Color(ref Label, ColoR);
    }

    /// <summary>
    /// Does nothing when value is already zero, so no press look or tap sound is triggered on an
    /// empty amount.
    /// </summary>
    public void Input_Clear()
    {
        if (value != 0)
        {
            Set(ref value, 0);
            Refresh_Text();
            
            Button_Press(button.id.clear);
            Button_Refresh_All();
            mag.sound.Tap();
        }
    }

    public void Input_Back()
    {
        if (value != 0)
        {
            // Drops the last digit. For example, 125 becomes 12, and a single digit such as 7
            // becomes 0.
            if (value.ToString().Length > 1) { Set(ref value, value / 10); }
            else { Set(ref value, 0); }

            Refresh_Text();

            Button_Press(button.id.back);
            Button_Refresh_All();
            mag.sound.Tap();
        }
    }

    /// <summary>
    /// Id is the digit 0 to 9. With value 12, pressing 5 gives 120 + 5 = 125. When value is 0, the
    /// digit replaces it, so repeated zeros stay 0.
    /// </summary>
    public void Input_Number(int Id)
    {
        if (Term_Input_Number())
        {
            if (value != 0) { Set(ref value, value * 10); }
            value += Id;
            
            Refresh_Text();
            
            Button_Press(button.id.numbers[Id]);
            Button_Refresh_All();
            mag.sound.Tap();
        }
    }

    private bool Term_Input_Number()
    {
        // Counts digits of the current value. "0" counts as one digit, so the first digit is
        // always accepted.
        if (value.ToString().Length < value_Length_Limit) { return true; }
        return false;
    }

    /// <summary>
    /// After destroying this screen's objects, the confirm screen is started; it reads value from
    /// this component.
    /// </summary>
    public void Input_Ok()
    {
        if (Term_Input_Ok())
        {
            _Destory();

            multi.give_Candy_Confirm._Start();
            mag.sound.Tap();
        }
    }

    private bool Term_Input_Ok()
    {
        // The amount must be above zero and no more than the current candy. For example, with 500
        // candies, 500 passes and 501 fails.
        if (value > 0)
        {
            int remain = Global.currency.candy - value;
            if (remain >= 0) { return true; }
        }

        return false;
    }

    private void Button_Refresh_All()
    {
        // All buttons are redrawn after each input, because value changes whether clear, back,
        // digits and OK are enabled.
        for (int i = 0; i < button.id.number; i++) { Button_Refresh(i); }
    }

    private void Button_Refresh(int Id)
    {
        // Maps a button id back to its kind. For digits, the loop turns the id into the digit
        // index that the number helpers expect.
        if (Id == button.id.clear) { Button_Refresh_Clear(); }
        else if (Id == button.id.back) { Button_Refresh_Back(); }
        else if (Id >= button.id.numbers[0] && Id <= button.id.numbers[button.id.numbers.Length - 1])
        { for (int i = 0; i < button.id.numbers.Length; i++) { if (button.id.numbers[i] == Id) { Button_Refresh_Number(i); } } }
        else if (Id == button.id.ok) { Button_Refresh_Ok(); }
    }

    private void Button_Refresh_Clear()
    {
        // A pressed button is left alone until Keyboard_Update releases it. Afterwards it shows on
        // or off depending on whether value is non-zero.
        if (!buttons[button.id.clear].active)
        {
            if (value == 0) { Button_Text_Up_Off(cls.keyboard_Clear_Text_Obj, ref cls.keyboard_Clear_Sprite, ref cls.keyboard_Clear_Text_Labels); }
            else { Button_Text_Up_On(cls.keyboard_Clear_Text_Obj, ref cls.keyboard_Clear_Sprite, ref cls.keyboard_Clear_Text_Labels); }
        }
    }

    private void Button_Refresh_Back()
    {
        if (!buttons[button.id.back].active)
        {
            if (value == 0) { Button_Back_Up_Off(); }
            else { Button_Back_Up_On(); }
        }
    }

    private void Button_Refresh_Numbers()
    {
        for (int i = 0; i < button.id.numbers.Length; i++)
        { Button_Refresh_Number(i); }
    }

    private void Button_Refresh_Number(int Id)
    {
        if (!buttons[button.id.numbers[Id]].active)
        {
            // Digits go dim once value reaches the digit limit.
            if (Term_Input_Number()) { Button_Number_Up_On(Id); }
            else { Button_Number_Up_Off(Id); }
        }
    }

    private void Button_Refresh_Ok()
    {
        // Unlike the other refreshers, this one does not check active, and it redraws OK from
        // Term_Input_Ok alone.
        if (Term_Input_Ok())
        { Button_Text_Up_On(cls.keyboard_Ok_Text_Obj, ref cls.keyboard_Ok_Sprite, ref cls.keyboard_Ok_Text_Labels); }
        else
        { Button_Text_Up_Off(cls.keyboard_Ok_Text_Obj, ref cls.keyboard_Ok_Sprite, ref cls.keyboard_Ok_Text_Labels); }
    }

    private void Button_Text_Up_On(GameObject Text_Obj, ref UISprite Sprite, ref UILabel[] Labels)
    {
        PosSetY(Text_Obj, button.text_Position_Offset);
        Sprite_Refresh(ref Sprite, button.sprite_Name + str_Up + str_On);
        Language_Color(ref Labels, _Palette._orange.b._1);
    }

    private void Button_Text_Up_Off(GameObject Text_Obj, ref UISprite Sprite, ref UILabel[] Labels)
    {
        PosSetY(Text_Obj, button.text_Position_Offset);
        Sprite_Refresh(ref Sprite, button.sprite_Name + str_Up + str_Off);
        Language_Color(ref Labels, _Palette._brown.b._2);
    }

    private void Button_Text_Down(GameObject Text_Obj, ref UISprite Sprite, ref UILabel[] Labels)
    {
        // Down state: the text drops by the offset, the down sprite is used and the labels keep
        // the highlight color.
        PosSetY(Text_Obj, MyExtension.Opposite(button.text_Position_Offset));
        Sprite_Refresh(ref Sprite, button.sprite_Name + str_Down);
        Language_Color(ref Labels, _Palette._orange.b._1);
    }

    private void Button_Back_Up_On()
    {
        PosSetY(cls.keyboard_Back_Icon_Obj, button.text_Position_Offset);
        Sprite_Refresh(ref cls.keyboard_Back_Sprite, button.sprite_Name + str_Up + str_On);
        Sprite_Color(ref cls.keyboard_Back_Icon_Sprite, _Palette._orange.b._1);
    }

    private void Button_Back_Up_Off()
    {
        PosSetY(cls.keyboard_Back_Icon_Obj, button.text_Position_Offset);
        Sprite_Refresh(ref cls.keyboard_Back_Sprite, button.sprite_Name + str_Up + str_Off);
        Sprite_Color(ref cls.keyboard_Back_Icon_Sprite, _Palette._brown.b._2);
    }

    private void Button_Back_Down()
    {
        PosSetY(cls.keyboard_Back_Icon_Obj, MyExtension.Opposite(button.text_Position_Offset));
        Sprite_Refresh(ref cls.keyboard_Back_Sprite, button.sprite_Name + str_Down);
        Sprite_Color(ref cls.keyboard_Back_Icon_Sprite, _Palette._orange.b._1);
    }

    private void Button_Number_Up_On(int Id)
    {
        PosSetY(cls.keyboard_Number_Text_Objs[Id], button.text_Position_Offset);
        Sprite_Refresh(ref cls.keyboard_Number_Sprites[Id], button.sprite_Name + str_Up + str_On);
        Label_Color(ref cls.keyboard_Number_Text_Labels[Id], _Palette._orange.b._1);
    }

    private void Button_Number_Up_Off(int Id)
    {
        PosSetY(cls.keyboard_Number_Text_Objs[Id], button.text_Position_Offset);
        Sprite_Refresh(ref cls.keyboard_Number_Sprites[Id], button.sprite_Name + str_Up + str_Off);
        Label_Color(ref cls.keyboard_Number_Text_Labels[Id], _Palette._brown.b._2);
    }

    private void Button_Number_Down(int Id)
    {
        PosSetY(cls.keyboard_Number_Text_Objs[Id], MyExtension.Opposite(button.text_Position_Offset));
        Sprite_Refresh(ref cls.keyboard_Number_Sprites[Id], button.sprite_Name + str_Down);
        Label_Color(ref cls.keyboard_Number_Text_Labels[Id], _Palette._orange.b._1);
    }

    public void Button_Press(int Id)
    {
        // Marks the button pressed and restarts its timer, which Keyboard_Update advances.
        True(ref buttons[Id].active);
        Zero(ref buttons[Id].timer);

        if (Id == button.id.clear) { Button_Text_Down(cls.keyboard_Clear_Text_Obj, ref cls.keyboard_Clear_Sprite, ref cls.keyboard_Clear_Text_Labels); }
        else if (Id == button.id.back) { Button_Back_Down(); }
        else if (Id >= button.id.numbers[0] && Id <= button.id.numbers[button.id.numbers.Length - 1])
        { for (int i = 0; i < button.id.numbers.Length; i++) { if (button.id.numbers[i] == Id) { Button_Number_Down(i); } } }
        else if (Id == button.id.ok) { Button_Text_Down(cls.keyboard_Ok_Text_Obj, ref cls.keyboard_Ok_Sprite, ref cls.keyboard_Ok_Text_Labels); }
    }

    /// <summary>
    /// Meant to be called repeatedly. Once a pressed button's timer reaches button.time, the button
    /// is released and redrawn in its up state.
    /// </summary>
    public void Keyboard_Update()
    {
        for (int i = 0; i < buttons.Length; i ++)
        {
            if (buttons[i].active && Term_Timer(ref buttons[i].timer, button.time))
            {
                False(ref buttons[i].active);
                Button_Refresh(i);
            }
        }
    }
}
