/*
 * Runs a paged task screen inside the menu. It builds a grid of task slots from a prefab, fills
 * each slot from the shared _Task.tasks table, and lets the player claim a reward once a task is
 * completed. _Start builds the prefab, caches its UI_Menu_Task_Prefab in cls and computes
 * page_Max; Task_Refresh, Input_Reward and Input_Page all read these. Each slot shows one of three
 * reward states: not completed, completed but unclaimed, or claimed. Claiming sets the in-memory
 * rewarded flag, writes it to PlayerPrefs, redraws the page, credits currency and shows a note.
 */
using UnityEngine;

public class UI_Menu_Task : MyBehaviour {
    /// <summary>
    /// Hub reached for menu layout, paging, sound, currency and on-screen notes.
    /// </summary>
    public Manager                          mag;

    [System.NonSerialized]
    public string                           title = "TASK";
    public GameObject                       prefab;
    /// <summary>
    /// Instance of prefab; while it is non-null, Instantiate skips building a second copy.
    /// </summary>
    private GameObject                      obj;
    [System.NonSerialized]
    public UI_Menu_Task_Prefab              cls;

    /// <summary>
    /// One-based page number passed to Page_Set and Slot_To_Id; Input_Page shifts it by its
    /// argument.
    /// </summary>
    private int                             page = 1;
    /// <summary>
    /// Set once when the prefab is built, from the task count and the number of slots per page.
    /// </summary>
    private int                             page_Max;

    /// <summary>
    /// Status and reward labels passed to the language helpers, which pick the font and localised
    /// text.
    /// </summary>
    [System.Serializable]
    public class Texts {
        public string   incompleted     = "INCOMPLETED";
        public string   completed       = "COMPLETED";
        public string   reward          = "REWARD";
        public string   get_Reward      = "GET REWARD";
        public string   acquired        = "ACQUIRED";
    }
    public Texts    texts = new Texts();
    [System.Serializable]
    public class Reward {
        [System.Serializable]
        public class Bg {            
            [System.Serializable]
            public class Sprite_Names {
                /// <summary>
                /// _true is used only for the claimable state; _false covers both the not-completed
                /// and the claimed states.
                /// </summary>
                public string   _true   = "UI_Menu_Task_Reward_Bg";
                public string   _false  = "Plane";
            }
            public Sprite_Names sprite_Names = new Sprite_Names();
            [System.Serializable]
            public class Colors {
                /// <summary>
                /// Left at default until Init assigns palette colours.
                /// </summary>
                public Color    _true;
                public Color    _false;
            }
            public Colors   colors = new Colors();
        }
        public Bg       bg = new Bg();

        /// <summary>
        /// Y offset for the reward label while the candy count is shown beside it; the claimed
        /// state uses 0 because the candy is hidden.
        /// </summary>
        public readonly float text_Position = 4.5f;
        [System.Serializable]
        public class Text_Colors {
            /// <summary>
            /// True pairs style the claimable state; False pairs style the not-completed and
            /// claimed states.
            /// </summary>
            public Color    reward_True_Text;
            public Color    reward_True_Effect;
            public Color    reward_False_Text;
            public Color    reward_False_Effect;
            public Color    candy_True_Text;
            public Color    candy_True_Effect;
            public Color    candy_False_Text;
            public Color    candy_False_Effect;
        }
        public Text_Colors      text_Colors = new Text_Colors();

        [System.Serializable]
        public class Candy_Positions {
            /// <summary>
            /// Candy X is (standard + offset * (digits - 1)) * direction: reward 7 gives 3, reward
            /// 25 gives 1.5, reward 100 gives 0, which shifts longer numbers left.
            /// </summary>
            public readonly float   standard        = 3;
            public readonly float   offset          = -1.5f;
        }
        public Candy_Positions  candy_Positions = new Candy_Positions();
    }
    public Reward   reward = new Reward();

    /// <summary>
    /// Applied after Obj_Reset so the screen sits at this Y under the menu root.
    /// </summary>
    private float   prefab_Position_Y = -10;

    //==============================

    public void Init() {
        // Fills the reward and candy colours from the palette; Task_Refresh reads these on every
        // redraw.
        Set(ref reward.text_Colors.reward_True_Text, _Palette._yellow._3);
        Set(ref reward.text_Colors.reward_True_Effect, _Palette._green.b._5);
        Set(ref reward.text_Colors.reward_False_Text, _Palette._brown.b._2);
        Set(ref reward.text_Colors.reward_False_Effect, _Palette._brown.b._5);
        Set(ref reward.text_Colors.candy_True_Text, _Palette._yellow._1);
        Set(ref reward.text_Colors.candy_True_Effect, _Palette._green.a._5);
        Set(ref reward.text_Colors.candy_False_Text, _Palette._yellow._1);
        Set(ref reward.text_Colors.candy_False_Effect, _Palette._brown.b._5);   

        Set(ref reward.bg.colors._true, Color.white);
        Set(ref reward.bg.colors._false, _Palette._brown.b._4);

        // Task texts are set here as well, so Init covers both colours and labels.
        Init__Text();
    }
    public void Init__Text() {
        // Copies each task's text key from _Task._text into the table entry for its _Task._id, one
        // line for each of the eleven ids.
        Set(ref _Task.tasks[_Task._id.rename].text, _Task._text.rename);
        Set(ref _Task.tasks[_Task._id.gender].text, _Task._text.gender);
        Set(ref _Task.tasks[_Task._id.birthday].text, _Task._text.birthday);
        Set(ref _Task.tasks[_Task._id.rate_It].text, _Task._text.rate_It);
        Set(ref _Task.tasks[_Task._id.share_Photo].text, _Task._text.share_Photo);
        Set(ref _Task.tasks[_Task._id.share_Replay].text, _Task._text.share_Replay);
        Set(ref _Task.tasks[_Task._id.sign_Up].text, _Task._text.sign_Up);
        Set(ref _Task.tasks[_Task._id.portrait].text, _Task._text.portrait);
        Set(ref _Task.tasks[_Task._id.email].text, _Task._text.email);
        Set(ref _Task.tasks[_Task._id.add_Friend].text, _Task._text.add_Friend);
        Set(ref _Task.tasks[_Task._id.multiplayer].text, _Task._text.multiplayer);
    }
    ////////////////////////////////////////

    public void     _Start() {
        // Hides the message state tied to the task menu before the screen is shown.
        mag.ui.message.Disable(_State.menu.task);

        //////////////////////////////////////// 1
        Instantiate();
        // Menu chrome is set up after the prefab exists; close acts as back and the bottom bar is
        // hidden.
        mag.ui.menu.Enable(mag.ui.menu._id.task);
        mag.ui.menu.Button_Close(mag.ui.menu._close.back);
        mag.ui.menu.Title(title);
        mag.ui.menu.Bottom_Disable();

        //////////////////////////////////////// 2
        Active(mag.ui.menu.item_Page_Root, false);

        // Needs cls and page_Max, so it must follow Instantiate.
        Task_Refresh();

        mag.sound.Tap();
    }
    private void    Instantiate() {
        // Reopening the screen while obj still exists reuses it and keeps page_Max.
        if (obj == null) {
            obj = Instantiate(prefab) as GameObject;
            obj.name = "Task";
            ParentSet(obj, mag.ui.menu.root);
            // Reset first so the prefab's own transform does not shift it before the Y offset is
            // applied.
            Obj_Reset(obj);
            PosSetY(obj, prefab_Position_Y);
            cls = obj.GetComponent<UI_Menu_Task_Prefab>();
            // cls.Init runs before cls.objs is read for the page count.
            cls.Init();

            // Page count depends on how many task ids exist and how many slots the prefab has.
            Set(ref page_Max, mag.ui.menu.Page_Max_Set(_Task._id.number, cls.objs));
        }
    }
    /// <summary>
    /// Tears down the component and its GameObject; Back and Close both call it before leaving.
    /// </summary>
    public void     _Destory() {
        if (obj != null) {
            Destroy(cls);
            Destroy(obj);
        }
    }
    /// <summary>
    /// Returns to the main menu, whereas Close shuts the whole menu.
    /// </summary>
    public void     Back() {
        _Destory();
        mag.ui.menu.main.Main_(false);
    }
    public void     Close() {
        _Destory();
        mag.ui.menu.Close();
    }

    ////////////////////////////////////////
    private void    Task_Refresh() {
        // Updates the page indicator and the prev/next buttons for the current page against
        // page_Max.
        mag.ui.menu.Page_Set(page);
        mag.ui.menu.Page_Button_Check(page, page_Max, cls.page__Button__Roots);

        //////////////////////////////////////// 
        for (int i = 0; i < cls.objs.Length; i++) {
            // Maps slot i on the current page to a task index; values at or above _id.number are
            // empty slots past the last task, hidden below.
            int  tasks_Id = mag.ui.menu.Slot_To_Id(page, cls.objs, i);
            if (tasks_Id < _Task._id.number) {
                //////////////////////////////////////// 
                Active(cls.objs[i], true);
                    // Icon and content text come straight from the task entry; the dynamic font
                    // type is passed for the content text.
                    Sprite_Refresh(ref cls.icon_Sprites[i], _Task.tasks[tasks_Id].sprite_Name);
                    Language_Set(cls.content_Text_Objs[i], ref cls.content_Text_Labels[i], _Task.tasks[tasks_Id].text, _Language.font_Type.dynamic);
                    Language_Active(cls.status_Text_Objs[i], ref cls.status_Text_Labels[i]);
                    // Status shows only completed or incompleted; the claim state is shown by the
                    // reward area below.
                    if (!_Task.tasks[tasks_Id].completed) {
                        Language_Text(ref cls.status_Text_Labels[i], texts.incompleted);
                    }
                    else {
                        Language_Text(ref cls.status_Text_Labels[i], texts.completed);
                    }
                    // Layout direction mirrors the candy X position; a negative value flips it to
                    // the other side.
                    int     direction = Global.layout.direction;
                    //REWARD
                    if (!_Task.tasks[tasks_Id].completed) {
                        // Not completed: plain background, dimmed label and candy count shown in
                        // the False colours.
                        Sprite_Refresh(ref cls.reward_Sprites[i], reward.bg.sprite_Names._false);
                        Sprite_Color(ref cls.reward_Sprites[i], reward.bg.colors._false);
                        PosSetY(cls.reward_Text_Roots[i], reward.text_Position);
                            Language_Set(cls.reward_Text_Objs[i], ref cls.reward_Text_Labels[i], texts.reward);
                            Language_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_False_Text);
                            Language_Effect_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_False_Effect);

                        Active(cls.reward_Candy_Objs[i], true);
                            // Digit count comes from the reward's string length; see the example
                            // at Candy_Positions.
                            PosSetX(cls.reward_Candy_Objs[i], (reward.candy_Positions.standard + (reward.candy_Positions.offset * (_Task.tasks[tasks_Id].reward.ToString().Length - 1))) * direction);
                            Label_Text(ref cls.reward_Candy_Labels[i], _Task.tasks[tasks_Id].reward.ToString());
                            Label_Color(ref cls.reward_Candy_Labels[i], reward.text_Colors.candy_False_Text);
                            Label_Effect_Color(ref cls.reward_Candy_Labels[i], reward.text_Colors.candy_False_Effect);
                    }
                    else if (!_Task.tasks[tasks_Id].rewarded) {                    
                        // Completed but unclaimed: highlighted background and GET REWARD label,
                        // with the candy in the True colours.
                        Sprite_Refresh(ref cls.reward_Sprites[i], reward.bg.sprite_Names._true);
                        Sprite_Color(ref cls.reward_Sprites[i], reward.bg.colors._true);
                        PosSetY(cls.reward_Text_Roots[i], reward.text_Position);
                            Language_Set(cls.reward_Text_Objs[i], ref cls.reward_Text_Labels[i], texts.get_Reward);
                            Language_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_True_Text);
                            Language_Effect_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_True_Effect);
                        Active(cls.reward_Candy_Objs[i], true);
                            PosSetX(cls.reward_Candy_Objs[i], (reward.candy_Positions.standard + (reward.candy_Positions.offset * (_Task.tasks[tasks_Id].reward.ToString().Length - 1))) * direction);
                            Label_Text(ref cls.reward_Candy_Labels[i], _Task.tasks[tasks_Id].reward.ToString());
                            Label_Color(ref cls.reward_Candy_Labels[i], reward.text_Colors.candy_True_Text);
                            Label_Effect_Color(ref cls.reward_Candy_Labels[i], reward.text_Colors.candy_True_Effect);
                    }
                    else {
                        // Claimed: plain background, ACQUIRED label moved to Y 0, and the candy
                        // hidden.
                        Sprite_Refresh(ref cls.reward_Sprites[i], reward.bg.sprite_Names._false);
                        Sprite_Color(ref cls.reward_Sprites[i], reward.bg.colors._false);
                        PosSetY(cls.reward_Text_Roots[i], 0);
                            Language_Set(cls.reward_Text_Objs[i], ref cls.reward_Text_Labels[i], texts.acquired);
                            Language_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_False_Text);
                            Language_Effect_Color(ref cls.reward_Text_Labels[i], reward.text_Colors.reward_False_Effect);
                        Active(cls.reward_Candy_Objs[i], false);
                    }
            }
            else {
                Active(cls.objs[i], false);
            }
        }
    }
    /// <summary>
    /// Id is a slot index on the current page, not a task id, so it is mapped through Slot_To_Id
    /// first.
    /// </summary>
    public void     Input_Reward(int Id) {
        int  tasks_Id = mag.ui.menu.Slot_To_Id(page, cls.objs, Id);
        // Only a completed, unclaimed task pays out; later taps on the same slot do nothing once
        // rewarded is set.
        if (_Task.tasks[tasks_Id].completed && !_Task.tasks[tasks_Id].rewarded) {
            // The flag is set before Task_Refresh so the slot redraws in the claimed state.
            True(ref _Task.tasks[tasks_Id].rewarded);
            Task_Get_Reward(tasks_Id);  Task_Refresh();

            mag.ui.currency.Change(_Task.tasks[tasks_Id].reward, true);
            string  note = mag.ui._candys.texts.get;
            // Puts the reward amount into the note template's number placeholder.
            String_Replace(ref note, str_Key_Number, _Task.tasks[tasks_Id].reward.ToString());
            mag.ui.Note(note, mag.ui._note.times.standard);
        }
    }
    /// <summary>
    /// Maps a task id to its rewarded PlayerPrefs key and stores true_int; an id that matches no
    /// branch writes nothing.
    /// </summary>
    private void    Task_Get_Reward(int Id) {
        if (Id == _Task._id.rename)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.rename, true_int);
        else if (Id == _Task._id.gender)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.gender, true_int);
        else if (Id == _Task._id.birthday)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.birthday, true_int);
        else if (Id == _Task._id.rate_It)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.rate_It, true_int);
        else if (Id == _Task._id.share_Photo)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.share_Photo, true_int);
        else if (Id == _Task._id.share_Replay)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.share_Replay, true_int);
        else if (Id == _Task._id.sign_Up)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.sign_Up, true_int);
        else if (Id == _Task._id.portrait)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.portrait, true_int);
        else if (Id == _Task._id.email)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.email, true_int);
        else if (Id == _Task._id.add_Friend)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.add_Friend, true_int);
        else if (Id == _Task._id.multiplayer)
            PlayerPrefs.SetInt(Global._data_Name.task.rewarded.multiplayer, true_int);
        // Save runs after any branch, so the write is flushed at once.
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Toggle is added as is, so 1 moves forward one page; the refresh then redraws the slots and
    /// buttons.
    /// </summary>
    public void     Input_Page(int Toggle) {
        page += Toggle;
        Task_Refresh();

        mag.sound.Tap();
    }
    /// <summary>
    /// Clears both flags in memory, but only the completed key for rate it is persisted here.
    /// </summary>
    public void     Reset_Rate_It() {
        False(ref _Task.tasks[_Task._id.rate_It].completed);
        False(ref _Task.tasks[_Task._id.rate_It].rewarded);
        PlayerPrefs_Save(Global._data_Name.task.completed.rate_It, false_int);
    }
}
