using UnityEngine;

/// <summary>
/// The task table of the task menu (UI_Menu_Task): one entry a task, indexed by _id, each with its
/// icon, its text (copied from _text by UI_Menu_Task.Init__Text), the candy it pays, and whether it is
/// completed and rewarded. Both flags are kept in PlayerPrefs under Global._data_Name.task.completed
/// and .rewarded, and read back when the table is first used.
/// </summary>
public class _Task : MyBehaviour
{
    /// <summary>
    /// Declared before tasks because static field initializers run in textual order. The ids index
    /// tasks, so they run from 0 with no gaps; number is the count and stays last.
    /// </summary>
    public static _Id _id = new _Id
    {
        rename          = 0,
        gender          = 1,
        birthday        = 2,
        rate_It         = 3,
        share_Photo     = 4,
        share_Replay    = 5,
        sign_Up         = 6,
        portrait        = 7,
        email           = 8,
        add_Friend      = 9,
        multiplayer     = 10,
        number          = 11
    };
    public class _Id
    {
        public int rename;
        public int gender;
        public int birthday;
        public int rate_It;
        public int share_Photo;
        public int share_Replay;
        public int sign_Up;
        public int portrait;
        public int email;
        public int add_Friend;
        public int multiplayer;
        public int number;
    }

    public static _Text _text = new _Text();
    [System.Serializable]
    public class _Text
    {
        public string rename        = "CHANGE YOUR NAME";
        public string gender        = "SET YOUR GENDER";
        public string birthday      = "SET YOUR BIRTHDAY";
        public string rate_It       = "RATE THIS GAME";
        public string share_Photo   = "SHARE A PHOTO";
        public string share_Replay  = "SHARE A REPLAY";
        public string sign_Up       = "SIGN UP AN ACCOUNT";
        public string portrait      = "EDIT YOUR PORTRAIT";
        public string email         = "SET YOUR EMAIL";
        public string add_Friend    = "ADD A FRIEND";
        public string multiplayer   = "PLAY MULTIPLAYER";
    }

    /// <summary>
    /// In _id order. Sign-up, email, friend and multiplayer have no completed key in
    /// Global._data_Name, so only their rewarded flag is read back.
    /// </summary>
    public static Tasks[] tasks =
    {
        new Tasks { sprite_Name = "UI_Menu_Task_Rename",        reward = 50, completed = Saved(Global._data_Name.task.completed.rename),       rewarded = Saved(Global._data_Name.task.rewarded.rename) },
        new Tasks { sprite_Name = "UI_Menu_Task_Gender",        reward = 50, completed = Saved(Global._data_Name.task.completed.gender),       rewarded = Saved(Global._data_Name.task.rewarded.gender) },
        new Tasks { sprite_Name = "UI_Menu_Task_Birthday",      reward = 50, completed = Saved(Global._data_Name.task.completed.birthday),     rewarded = Saved(Global._data_Name.task.rewarded.birthday) },
        new Tasks { sprite_Name = "UI_Menu_Task_Rate_It",       reward = 50, completed = Saved(Global._data_Name.task.completed.rate_It),      rewarded = Saved(Global._data_Name.task.rewarded.rate_It) },
        new Tasks { sprite_Name = "UI_Menu_Task_Share_Photo",   reward = 50, completed = Saved(Global._data_Name.task.completed.share_Photo),  rewarded = Saved(Global._data_Name.task.rewarded.share_Photo) },
        new Tasks { sprite_Name = "UI_Menu_Task_Share_Replay",  reward = 50, completed = Saved(Global._data_Name.task.completed.share_Replay), rewarded = Saved(Global._data_Name.task.rewarded.share_Replay) },
        new Tasks { sprite_Name = "UI_Menu_Task_Sign_Up",       reward = 50,                                                                  rewarded = Saved(Global._data_Name.task.rewarded.sign_Up) },
        new Tasks { sprite_Name = "UI_Menu_Task_Portrait",      reward = 50, completed = Saved(Global._data_Name.task.completed.portrait),     rewarded = Saved(Global._data_Name.task.rewarded.portrait) },
        new Tasks { sprite_Name = "UI_Menu_Task_Email",         reward = 50,                                                                  rewarded = Saved(Global._data_Name.task.rewarded.email) },
        new Tasks { sprite_Name = "UI_Menu_Task_Add_Friend",    reward = 50,                                                                  rewarded = Saved(Global._data_Name.task.rewarded.add_Friend) },
        new Tasks { sprite_Name = "UI_Menu_Task_Multiplayer",   reward = 50,                                                                  rewarded = Saved(Global._data_Name.task.rewarded.multiplayer) }
    };
    [System.Serializable]
    public class Tasks
    {
        public string sprite_Name;
        public string text;
        public int reward;
        public bool completed;
        public bool rewarded;
    }

    /// <summary>
    /// Marks the task completed and saves it under Data_Name, once; a task already completed is left
    /// as it is, so its reward is not offered again.
    /// </summary>
    public static void Completed__Check(int Id, string Data_Name)
    {
        if (!tasks[Id].completed)
        {
            PlayerPrefs_Save_Bool(Data_Name, ref tasks[Id].completed, true);
        }
    }

    /// <summary>
    /// Saved as 1 or 0 (PlayerPrefs_Save_Bool, UI_Menu_Task's true_int); a key never saved is false.
    /// </summary>
    static bool Saved(string Data_Name)
    {
        return PlayerPrefs_HasKey(Data_Name) && PlayerPrefs.GetInt(Data_Name) == true_int;
    }
}
