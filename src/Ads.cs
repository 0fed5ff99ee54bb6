/*
 * Plays a rewarded ad for one of two callers, a gameplay free-candy panel or a menu get-candy
 * panel, and routes the outcome back to it. Show stores which caller asked and plays a Unity Ads
 * video if one is ready. Results arrive two ways: through that video's callback, or through
 * Ad_Manager flags that _Update polls. Both paths end in Finished, which grants candy, or Failed,
 * which shows a message. Each then notifies the panel matching the stored state.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Ads : MyBehaviour 
{
	[Header("Component")]

	public Manager mag;

	public UI_Gameplay_Free_Candy free_Candy;
	public UI_Menu_Get_Candy get_Candy;

    [System.Serializable] public class _States
    {
        public int item;
        public int shop;
    }

    /// <summary>
    /// Init fills these caller ids through Order, starting from -1, and Show compares its argument
    /// against them.
    /// </summary>
    public _States _states = new _States();

    [System.Serializable] public class _Admob 
    {
        [System.Serializable] public class Event_Name 
        {
            public readonly string loaded = "onAdLoaded";
            public readonly string opened = "onAdOpened";
            public readonly string started = "onRewardedVideoStarted";
            public readonly string rewarded = "onRewarded";
            public readonly string closed = "onAdClosed";
        }

        public Event_Name event_Name = new Event_Name();

        public bool is_Rewarded;
    }

    /// <summary>
    /// Static, so is_Rewarded carries over from the rewarded event to the later closed event across
    /// separate polls.
    /// </summary>
    public static _Admob _admob = new _Admob();

    [Header("Property")]

    int state;

	void Start() 
	{   
		this.Init();
	}

	public void _Update() 
    {
		this.Show__Update();
	}

	public void Init() 
	{
        int i = -1;

        Order(ref i, ref this._states.item);
        Order(ref i, ref this._states.shop);
	}

    public void Show(int State)
    {
        // The result arrives asynchronously, so the caller id is kept here for Finished or Failed
        // to route it.
        Set(ref this.state, State);

        bool isReady = Advertisement.IsReady();

        if(isReady)
        {
            this.Show__UnityAds();
        }
        else
        {
            this.Failed(this.mag.ui._candys.texts.not_Ready);
        }
    }

    void Show__UnityAds()
    {
        ShowOptions options = new ShowOptions();

        options.resultCallback = (result) => 
        {
            if(result == ShowResult.Finished)
            {
                this.Finished();
            }

            else if(result == ShowResult.Skipped)
            {
                this.Failed(this.mag.ui._candys.texts.skipped);
            }

            else if(result == ShowResult.Failed)
            {
                this.Failed(this.mag.ui._candys.texts.failed);
            }
        };

        Advertisement.Show(null, options);
    }

    void Show__Update()
    {
        // The flag is cleared before handling, so each Ad_Manager callback is acted on once.
        if(Ad_Manager._admob.callbacked)
        {
            False(ref Ad_Manager._admob.callbacked);

            this.Show__Update__Rewarded();
        }


        // A Vungle callback grants the reward directly, without the rewarded-then-closed check.
        if(Ad_Manager._vungle.callbacked)
        {
            False(ref Ad_Manager._vungle.callbacked);

            this.Finished();
        }
    }

    void Show__Update__Rewarded()
    {
        // The reward is granted on the closed event, and only if onRewarded came before it, so
        // candy arrives only once the ad is gone and only for an ad watched to its reward.
        if(Ad_Manager._admob.event_Name == Ads._admob.event_Name.rewarded)
        {
            Ads._admob.is_Rewarded = true;
        }
        else if(Ad_Manager._admob.event_Name == Ads._admob.event_Name.closed)
        {
            if(Ads._admob.is_Rewarded)
            {
                Ads._admob.is_Rewarded = false;
                this.Finished();
            }
        }
    }

    public void Finished()
    {
        this.mag.ui.currency.Change(this.mag.ui.menu.get_Candy.candys.free, true);

        string t = this.mag.ui._candys.texts.get;

        // Puts the free amount into the message, so with free at 5 the number key becomes "5".
        String_Replace(ref t, MyBehaviour.str_Key_Number, this.get_Candy.candys.free.ToString());

        this.mag.ui.Note(t, this.mag.ui._note.times.standard);

        // A state matching neither id grants the candy but notifies no panel.
        if(this.state == _states.item)
        {
            this.free_Candy.Finished();
        }
        else if(this.state == _states.shop)
        {
            this.get_Candy.Finished();
        }
    }

    void Failed(string Text)
    {
        this.mag.ui.Note(Text, this.mag.ui._note.times.standard);

        if(this.state == _states.item)
        {
            this.free_Candy.Failed();
        }
        else if(this.state == _states.shop)
        {
            this.get_Candy.Failed();
        }
    }
}
