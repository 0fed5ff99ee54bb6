/*
 * Drives the profile page of the in-game menu, where the player edits their name, gender and
 * birthday. _Start records which screen opened the page, builds the prefab view once, copies the
 * current account values into _temp and draws them. Button handlers and Keyboard__Update write
 * each edit straight into Global.account through PlayerPrefs_Save, then redraw, check task
 * completion and notify the multiplayer passage. When the page is left through Back or Close,
 * Upload__Check compares the account with the _temp snapshot and starts a server upload coroutine
 * only if a logged-in user changed something.
 */
using System.Collections;
using UnityEngine;

public class UI_Menu_Profile : MyBehaviour
    { 
    /// <summary>
    /// Shared manager that every UI, sound, network and account call in this class goes through.
    /// </summary>
    public Manager mag;    
    public GameObject prefab;    
    /// <summary>
    /// Instance built from prefab. It stays set between visits, so Instantiate builds the view only
    /// while this is null.
    /// </summary>
    private GameObject obj;
    [System.NonSerialized]
    public UI_Menu_Profile_Prefab cls;
    /// <summary>
    /// Caller id given to _Start and compared with the _from ids in Back to choose where to return.
    /// </summary>
    private int from;



    /// <summary>
    /// Ids for the screens that can open this page. Init__From assigns them.
    /// </summary>
    public _From _from = new _From();
    public class _From
        {
        public int main_Menu;
        public int my_Account;
        }



    /// <summary>
    /// Snapshot of the account values taken in Setup. Term__Upload compares against it to decide
    /// whether leaving the page should upload.
    /// </summary>
    public _Temp _temp = new _Temp();
    public class _Temp
        {
        public string name;
        public int gender;

        public _Birthday _birthday = new _Birthday();
        public class _Birthday
            {
            public int day;
            public int month;
            public int year;
            }
        }



    public __Name __name = new __Name();
    public class __Name
        {
        /// <summary>
        /// Names longer than this are cut in Name__Check. For example, a 25-character name keeps
        /// its first 20 characters.
        /// </summary>
        public readonly int length_Limit = 20;
        /// <summary>
        /// Name used by Name__Check when the entered name ends up empty.
        /// </summary>
        public readonly string standard = "BOKU";
        }



    /// <summary>
    /// Must run before _Start and Refresh__Birthday, because the ids filled here are used for
    /// comparisons and as label indices.
    /// </summary>
    public void Init()
        {
        Init__From();
        Init__Birthday();
        Init__Input_State();
        }

    /// <summary>
    /// Both Order calls share one counter that starts at -1, so the order of these lines decides
    /// which value each field receives.
    /// </summary>
    private void Init__From()
        {
        int order = -1;        
        Order(ref order, ref _from.main_Menu);
        Order(ref order, ref _from.my_Account);
        }

    /// <summary>
    /// These values are later used as indices into cls.birthday_Labels, so they must line up with
    /// that array's layout.
    /// </summary>
    private void Init__Birthday()
        {
        int order = -1;        
        Order(ref order, ref _birthday.day);
        Order(ref order, ref _birthday.month);
        Order(ref order, ref _birthday.year);
        }

    /// <summary>
    /// Ids that Keyboard__Update compares with _input.state to tell the name edit from the day,
    /// month and year edits.
    /// </summary>
    private void Init__Input_State()
        {
        int order = -1;
        Order(ref order, ref _input.states.name);
        Order(ref order, ref _input.states.day);
        Order(ref order, ref _input.states.month);
        Order(ref order, ref _input.states.year);
        }



    public _Gender _gender = new _Gender();
    public class _Gender
        {
        /// <summary>
        /// Base sprite names. Refresh__Gender appends str_On or str_Off to pick the selected or
        /// unselected image.
        /// </summary>
        public Sprite_Name sprite_Name = new Sprite_Name();
        public class Sprite_Name
            {
            public string male = "UI_Menu_Profile_Gender_Male";
            public string female = "UI_Menu_Profile_Gender_Female";
            public string unknown = "UI_Menu_Profile_Gender_Unknown";
            }
        }



    public _Birthday _birthday = new _Birthday();
    public class _Birthday
        {
        public int day;
        public int month;
        public int year;
        }



    public _Input _input = new _Input();
    public class _Input
        {
        /// <summary>
        /// Holds which field the open keyboard is editing. It is set by Input__Name or
        /// Input__Birthday and read in Keyboard__Update.
        /// </summary>
        public int state;

        public States states = new States();
        public class States
            {
            public int name;
            public int day;
            public int month;
            public int year;
            }
        }



    public _Text _text = new _Text();
    public class _Text
        {
        public string title = "PROFILE";

        public string name = "NAME";

        public string gender = "GENDER";

        public string birthday = "BIRTHDAY";

        public string day = "DAY";

        public string month = "MONTH";

        public string year = "YEAR";
        }



    //Start
    public void _Start(int From)
        {
        // Stored so that Back can return to the screen that opened the page.
        Set(ref from, From);

        mag.ui.message.Disable(_State.menu.profile, true);

        // Must come before Setup, which reads labels and buttons from cls.
        Instantiate();

        mag.ui.menu.Enable(mag.ui.menu._id.profile);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(_text.title);
        mag.ui.menu.Page_Disable();
        mag.ui.menu.Bottom_Disable();    
        Active(mag.ui.menu.item_Page_Root, false);

        Setup();

        mag.sound.Tap();
        }

    /// <summary>
    /// Builds the view only once. Because Unity reports a destroyed object as equal to null, the
    /// view is rebuilt after _Destory.
    /// </summary>
    private void Instantiate()
        {
        if (obj == null)
            {
            obj = Instantiate(prefab);
            obj.name = "Profile";
            ParentSet(obj, mag.ui.menu.root);
            Obj_Reset(obj);

            cls = obj.GetComponent<UI_Menu_Profile_Prefab>();
            cls.Init();
            }
        }

    /// <summary>
    /// Destroys the component held in cls and then its object. Back and Close call this only after
    /// Upload__Check.
    /// </summary>
    public void _Destory()
        {
        if (obj != null)
            {
            Destroy(cls);
            Destroy(obj);
            }
        }

    /// <summary>
    /// Any from value that matches neither id also falls back to the main menu.
    /// </summary>
    public void Back()
        {
        Upload__Check();
        _Destory();

        if (from == _from.main_Menu)
            mag.ui.menu.main.Main_(false);
        else if (from == _from.my_Account)
            mag.account.my_Account.Detail(false);
        else
            mag.ui.menu.main.Main_(false);
        }

    public void Close()
        {
        Upload__Check();
        _Destory();

        mag.ui.menu.Close();
        }





    /// <summary>
    /// The snapshot must be taken here, before any edit, otherwise Term__Upload would see no
    /// difference on leaving.
    /// </summary>
    private void Setup()
        {
        Set(ref _temp.name, Global.account.user_Name);
        Set(ref _temp.gender, Global.account.gender);
        Set(ref _temp._birthday.day, Global.account.birthday.day);
        Set(ref _temp._birthday.month, Global.account.birthday.month);
        Set(ref _temp._birthday.year, Global.account.birthday.year);

        Language_Set(cls.name_Text_Objs, ref cls.name_Text_Labels, _text.name);
        Language_Set(cls.gender_Text_Objs, ref cls.gender_Text_Labels, _text.gender);
        Language_Set(cls.birthday_Text_Objs, ref cls.birthday_Text_Labels, _text.birthday);
        Language_Set(cls.birthday_Day_Text_Objs, ref cls.birthday_Day_Text_Labels, _text.day);
        Language_Set(cls.birthday_Month_Text_Objs, ref cls.birthday_Month_Text_Labels, _text.month);
        Language_Set(cls.birthday_Year_Text_Objs, ref cls.birthday_Year_Text_Labels, _text.year);

        Refresh__Name();
        Refresh__Gender();
        Refresh__Birthday();
        }

    private void Refresh__Name()
        {
        Label_Text(ref cls.name_Label, Global.account.user_Name);
        }

    private void Refresh__Gender()
        {
        Refresh__Gender__Check();

        // Indexes the button array by gender. Refresh__Gender__Check runs first so that an
        // out-of-range stored value has already been replaced.
        PosSet(cls.gender_Cursor,
            cls.gender_Button_Objs[Global.account.gender].PosX(),
            cls.gender_Button_Objs[Global.account.gender].PosY());

        // Exactly one of the three buttons gets the On sprite. Any gender other than male or
        // female falls into the last branch and lights unknown.
        if (Global.account.gender == _User.gender._id.male)
            {
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.male],
                _gender.sprite_Name.male + str_On);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.female],
                _gender.sprite_Name.female + str_Off);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.unknown],
                _gender.sprite_Name.unknown + str_Off);
            }
        else if (Global.account.gender == _User.gender._id.female)
            {
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.male],
                _gender.sprite_Name.male + str_Off);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.female],
                _gender.sprite_Name.female + str_On);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.unknown],
                _gender.sprite_Name.unknown + str_Off);
            }
        else
            {
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.male],
                _gender.sprite_Name.male + str_Off);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.female],
                _gender.sprite_Name.female + str_Off);
            Sprite_Refresh(ref cls.gender_Button_Sprites[_User.gender._id.unknown],
                _gender.sprite_Name.unknown + str_On);
            }
        }

    /// <summary>
    /// If Outside reports the stored gender lies beyond 0..unknown, the unknown id is saved, which
    /// keeps the indices used in Refresh__Gender inside the button arrays.
    /// </summary>
    private void Refresh__Gender__Check()
        {
        if (Outside(Global.account.gender, 0, _User.gender._id.unknown))
            PlayerPrefs_Save(Global._data_Name.account.gender, ref Global.account.gender, _User.gender._id.unknown);
        }

    private void Refresh__Birthday()
        {
        // The _birthday ids pick which label each part goes to. The year placeholder is four
        // characters wide and the others two.
        Refresh__Birthday__Check(Global.account.birthday.day, ref cls.birthday_Labels[_birthday.day], "??");
        Refresh__Birthday__Check(Global.account.birthday.month, ref cls.birthday_Labels[_birthday.month], "??");
        Refresh__Birthday__Check(Global.account.birthday.year, ref cls.birthday_Labels[_birthday.year], "????");
        }

    /// <summary>
    /// A value of 0 means unset and shows Default. For example, day 0 shows "??", while day 7 shows
    /// "7".
    /// </summary>
    private void Refresh__Birthday__Check(int Value, ref UILabel Label, string Default)
        {
        if (Value == 0)
            Label_Text(ref Label, Default);
        else
            Label_Text(ref Label, Value.ToString());
        }



    public void Input__Name()
        {
        // On other platforms no keyboard opens, though the tap sound still plays.
        if (Term_Platform_Mobile())
            {
            Set(ref _input.state, _input.states.name);
            mag.ui.Keyboard__Open(_State.menu.profile_Keyboard, TouchScreenKeyboardType.Default, Global.account.user_Name);
            }

        mag.sound.Tap();
        }

    /// <summary>
    /// Picks a name list by language, falling back to English. The new name is saved, shown and
    /// announced at once, without any keyboard.
    /// </summary>
    public void Input__Name__Random()
        {
        if (Global.setting.language == _Language.type.chinese_Simplified.id)
            Name__Random(_Name.chinese_Simplified);
        else if (Term_Language_Chinese_Traditional())
            Name__Random(_Name.chinese_Traditional);
        else if (Term_Language_Japanese())
            Name__Random(_Name.japanese);
        else
            Name__Random(_Name.english);

        PlayerPrefs_Save(Global._data_Name.account.user_Name, Global.account.user_Name);
        Refresh__Name();

        Task__Check__Name();

        mag.multi.passage.Profile_Name_Change();
        mag.player.Name_Refresh();

        mag.sound.Tap();
        }

    /// <summary>
    /// A gender other than male or female always draws from the English lists, whatever the current
    /// language.
    /// </summary>
    private void Name__Random(string[][] Name)
        {
        if (Global.account.gender == _User.gender._id.male)
            Name__Random__Gender(Name[_Name.gender.male]);
        else if (Global.account.gender == _User.gender._id.female)
            Name__Random__Gender(Name[_Name.gender.female]);
        else
            Name__Random__Unknown(_Name.english);
        }

    private void Name__Random__Gender(string[] Name)
        {
        // The integer overload of Random.Range excludes its upper bound, so the index runs from 0
        // to Length - 1.
        int random = Random.Range(0, Name.Length);
        Set(ref Global.account.user_Name, Name[random]);
        }

    private void Name__Random__Unknown(string[][] Name)
        {
        // Gives 0 or 1, so the male and female lists are each picked about half the time.
        int random = Random.Range(0, 2);
        if (random == 0)
            Name__Random__Gender(Name[_Name.gender.male]);
        else
            Name__Random__Gender(Name[_Name.gender.female]);
        }



    /// <summary>
    /// Reselecting the current gender does nothing, not even the tap sound.
    /// </summary>
    public void Input__Gender(int Gender)
        {
        if (Gender != Global.account.gender)
            {
            PlayerPrefs_Save(Global._data_Name.account.gender, ref Global.account.gender, Gender);
            Refresh__Gender();

            Task__Check__Gender();

            mag.sound.Tap();

            mag.multi.passage.Profile_Gender_Change();
            }
        }



    /// <summary>
    /// Buttons 0, 1 and 2 select day, month and year. Any other value leaves the previous state in
    /// place but still opens the keyboard.
    /// </summary>
    public void Input__Birthday(int Button)
        {
        if (Term_Platform_Mobile())
            {
            if (Button == 0)
                Set(ref _input.state, _input.states.day);
            else if (Button == 1)
                Set(ref _input.state, _input.states.month);
            else if (Button == 2)
                Set(ref _input.state, _input.states.year);

            // Opens with empty text, so the entry replaces the part being edited rather than
            // changing the current value.
            mag.ui.Keyboard__Open(_State.menu.profile_Keyboard, TouchScreenKeyboardType.NumberPad, string.Empty);

            mag.sound.Tap();
            }
        }



    /// <summary>
    /// Runs once the keyboard reports done. Whichever branch runs, the state that was active before
    /// the keyboard opened is restored at the end.
    /// </summary>
    public void Keyboard__Update()
        {
        if (mag.ui.keyboard.done)
            {
            if (mag.ui.keyboard != null)
                {
                if (_input.state == _input.states.name)
                    {
                    // Empty input is ignored and the old name kept. Non-empty input is stripped by
                    // String_Special_Character_Remove and then limited by Name__Check.
                    if (mag.ui.keyboard.text.Length > 0)
                        {
                        string name = String_Special_Character_Remove(mag.ui.keyboard.text, true);
                        Name__Check(ref name);

                        if (Global.account.user_Name != name)
                            {
                            PlayerPrefs_Save(Global._data_Name.account.user_Name, ref Global.account.user_Name, name);
                            Task__Check__Name();
                            Refresh__Name();

                            mag.multi.passage.Profile_Name_Change();
                            mag.player.Name_Refresh();
                            }
                        }
                    }
                else
                    {
                    // Starts from the stored date and replaces only the edited part. For example,
                    // typing "5" while the birthday is 0/0/0 gives day 5 before Date_Check sees
                    // it.
                    int year = Global.account.birthday.year;
                    int month = Global.account.birthday.month;
                    int day = Global.account.birthday.day;

                    int value;
                    // Text that does not parse as an integer leaves the copied date untouched, so
                    // the comparison below finds no change.
                    if (int.TryParse(mag.ui.keyboard.text, out value))
                        {
                        if (_input.state == _input.states.year)
                            Set(ref year, value);
                        else if (_input.state == _input.states.month)
                            Set(ref month, value);
                        else if (_input.state == _input.states.day)
                            Set(ref day, value);

                        Date_Check(ref year, ref month, ref day);
                        }

                    if (Term_Date_Same(Global.account.birthday.year, Global.account.birthday.month, Global.account.birthday.day,
                        year, month, day) == false)
                        {
                        // Each part is saved and announced separately, so only the parts that
                        // really changed trigger a passage update.
                        if (Global.account.birthday.year != year)
                            {
                            PlayerPrefs_Save(Global._data_Name.account.birthday.year, ref Global.account.birthday.year, year);
                            mag.multi.passage.Profile_Birthday_Year_Change();
                            }

                        if (Global.account.birthday.month != month)
                            {
                            PlayerPrefs_Save(Global._data_Name.account.birthday.month, ref Global.account.birthday.month, month);
                            mag.multi.passage.Profile_Birthday_Month_Change();
                            }

                        if (Global.account.birthday.day != day)
                            {
                            PlayerPrefs_Save(Global._data_Name.account.birthday.day, ref Global.account.birthday.day, day);
                            mag.multi.passage.Profile_Birthday_Day_Change();
                            }

                        Refresh__Birthday();

                        Task__Check__Birthday();
                        }
                    }
                }

            mag.main.State__Set(mag.main.state_Prev);
            }
        }





    /// <summary>
    /// Cuts the name first and then tests it for emptiness. An empty string becomes "BOKU", and a
    /// 30-character name keeps its first 20 characters.
    /// </summary>
    public void Name__Check(ref string Name)
        {
        if (Name.Length > __name.length_Limit)
            Set(ref Name, Name.Substring(0, __name.length_Limit));

        if (Name.Length <= 0)
            Set(ref Name, __name.standard);
        }



    private void Task__Check__Name()
        {
        _Task.Completed__Check(_Task._id.rename, Global._data_Name.task.completed.rename);
        }

    private void Task__Check__Gender()
        {
        // Only a concrete male or female choice counts toward the gender task, so unknown does not
        // complete it.
        if (Global.account.gender == _User.gender._id.male ||
            Global.account.gender == _User.gender._id.female)
            _Task.Completed__Check(_Task._id.gender, Global._data_Name.task.completed.gender);
        }

    private void Task__Check__Birthday()
        {
        // All three parts must be set, since zero means unset, before the birthday task is
        // checked.
        if (Global.account.birthday.day != 0 &&
            Global.account.birthday.month != 0 &&
            Global.account.birthday.year != 0)
            _Task.Completed__Check(_Task._id.birthday, Global._data_Name.task.completed.birthday);
        }

  

    /// <summary>
    /// The coroutine runs on this component and its handle is stored in the network manager's
    /// background slot.
    /// </summary>
    private void Upload__Check()
        {
        if (Term__Upload())
            mag.network._routine.background = StartCoroutine(Upload_());
        }

    /// <summary>
    /// Returns false for users who are not logged in, even when the values were edited. Otherwise
    /// any one field differing from the Setup snapshot is enough.
    /// </summary>
    private bool Term__Upload()
        {
        if (Global.account.is_Logined)
            {
            if (Global.account.user_Name != _temp.name)
                return true;

            if (Global.account.gender != _temp.gender)
                return true;

            if (Global.account.birthday.day != _temp._birthday.day)
                return true;

            if (Global.account.birthday.month != _temp._birthday.month)
                return true;

            if (Global.account.birthday.year != _temp._birthday.year)
                return true;
            }

        return false;
        }

    private IEnumerator Upload_()
        {
        string m_Gender = string.Empty;

        // Turns the local gender id into the database value. Any id other than male or female is
        // sent as unknown.
        if (Global.account.gender == _User.gender._id.male)
            Set(ref m_Gender, mag.account._gender.database.male);
        else if (Global.account.gender == _User.gender._id.female)
            Set(ref m_Gender, mag.account._gender.database.female);
        else
            Set(ref m_Gender, mag.account._gender.database.unknown);

        WWWForm m_Form = new WWWForm();

        m_Form.AddField("Post__Login__Url", mag.network._server.login.url);
        m_Form.AddField("Post__Login__Username", mag.network._server.login.username);
        m_Form.AddField("Post__Login__Password", mag.network._server.login.password);

        m_Form.AddField("Post__Database__User", mag.network._server.database.user);
        m_Form.AddField("Post__Table__User", mag.network._server.table.user);

        m_Form.AddField("Post__Self_ID", Global.account.boku_Id);

        m_Form.AddField("Post__Name", Global.account.user_Name);
        m_Form.AddField("Post__Gender", m_Gender);
        m_Form.AddField("Post__Birthday_Year", Global.account.birthday.year);
        m_Form.AddField("Post__Birthday_Month", Global.account.birthday.month);
        m_Form.AddField("Post__Birthday_Day", Global.account.birthday.day);

        // The coroutine waits for the request to finish and then disposes it. The response is not
        // read.
        WWW m_Post = new WWW(_Path.url.server.account.edit.profile, m_Form);

        yield return m_Post;
        m_Post.Dispose();
        }
    }
