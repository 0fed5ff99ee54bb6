/*
 * Drives the gameplay record button and its elapsed-time label. Button__On shows the button,
 * mirrors it for the strong hand and resets the timer. Record__Input then alternates between
 * Record__Start and Record__End. These swap the button sprite and hide or restore the storage
 * panel and free candy. On end they also check the share-replay task and arm the replay update
 * flag on mobile. Update_ must be called each frame to advance the timer while is_Recording is
 * set.
 */
using UnityEngine;

public class UI_Gameplay_Video : MyBehaviour
{
	public Manager mag;
	
	public GameObject   anchor__Right__Root;
	public GameObject   button__Root;
	public BoxCollider  button__Collider;
	public UISprite     button__Sprite;
	public GameObject   timer__Root;
	public UILabel      timer__Label;


	[System.NonSerialized]
	public bool		is_Available;
	/// <summary>
	/// Button__Off clears this flag, and Check__Record__Close closes the button only when it is
	/// true.
	/// </summary>
	[System.NonSerialized]
	public bool		storage;

	[System.NonSerialized]
	public bool     is_Recording;
	[System.NonSerialized]
	public float    timer;

	public class _Storage
	{
		public class Sprite_Names
		{
			public string  on                   = "UI_Gameplay_Video_Record_On";
			public string  off                  = "UI_Gameplay_Video_Record_Off";
		}
		public Sprite_Names    sprite_Names     = new Sprite_Names();
	}
	public _Storage _storage = new _Storage();
	
	public class _Replay
	{
		public class Update
		{
			public bool active;
		}
		public Update	update		=	new Update();
	}
	public _Replay _replay = new _Replay();
	
	public class _Timer
	{
		public int      second,minute,hour;
	}
	public _Timer _timer = new _Timer();

	public class _Button
	{
		public class Position
		{
			public int      x_Offset                = -15;
			public int      y                       = -21;
            public float    timer_X_Offset          = -10.5f;
		}
		public Position position             = new Position();

		public class Collider
		{
			public float    x_Offset                = 2.5f;
		}
		public Collider  collider           = new Collider();

		public class Sprite_Names
		{
			public string  @record              = "UI_Gameplay_Video_Record_Record";
			public string  stop                 = "UI_Gameplay_Video_Record_Stop";
		}
		public Sprite_Names sprite_Names        = new Sprite_Names();
	}
	public _Button _button = new _Button();

	public void Init()
	{
		Active				(button__Root,false);
	}

	public void Update_()
	{
		Replay__Update();
		Timer__Update();
	}

	private void Record__Start_()
	{
		if(Term_Platform_Mobile() && is_Available)
		{
		}
	}

	private void Record__Stop_()
	{
		if(Term_Platform_Mobile() && is_Available)
		{
        }
	}
	
	private void Replay__Update__Start()
	{
		if(Term_Platform_Mobile() && is_Available)
		{
			True  			(ref _replay.update.active);
		}
	}


	public void Replay__Update()
	{
		if(_replay.update.active)
		{
        }
	}

	public void Button__On()
	{
        False				(ref is_Recording);
		Active				(button__Root,true);

		Button__Strong_Hand	();
		Button__Refresh		();
		// Each time the button is shown, recording starts off and the label reads 0 minutes and 00
		// seconds.
		Timer__Clear		();
		Timer__Refresh		();
	}

	public void Button__Off()
    {
		False               (ref storage);
		mag.ui.gameplay.storage.Video_Record_Refresh();

		False				(ref is_Recording);
		Active				(button__Root,false);
		
		Record__Stop_();
	}

	public void Button__Strong_Hand()
	{
		int direction	            =	1;
		// Strong hand 0 mirrors the layout. Direction -1 puts the right anchor at minus half the
		// screen width, the button at x 15, the collider center at -2.5 and the timer at x 10.5
		// with a left pivot. Any other value keeps the right-side positions.
		if(Global.setting.player.strong_Hand==0)   {Set(ref direction,-1);}
		else                                        {Set(ref direction,1);}


		PosSetX				(anchor__Right__Root	,MyExtension.Half(_Screen.width)*direction);
		PosSetX				(button__Root			,_button.position.x_Offset*direction);
		Collider_Center_X   (ref button__Collider	,_button.collider.x_Offset*direction);

		if(Global.setting.player.strong_Hand==0)    {timer__Label.pivot = UIWidget.Pivot.Left;}
		else                                        {timer__Label.pivot = UIWidget.Pivot.Right;}
		PosSetX				(timer__Root			,_button.position.timer_X_Offset*direction);
	}
	
	private void Button__Refresh()
	{
		if(!is_Recording)
		{
			Sprite_Refresh      (ref button__Sprite,_button.sprite_Names.record,0);
		}
		else
		{
			Sprite_Refresh      (ref button__Sprite,_button.sprite_Names.stop,0);
		}
	}

    private void Timer__Update()
	{
		// With Term_Timer_Step counting _timer.second at a 1 s interval, seconds and minutes carry
		// at 60, so 60 s becomes 0 s and one more minute.
		if(is_Recording&&Term_Timer_Step(ref _timer.second,ref timer,1f,true))
	    {
	    	if(_timer.second>=60)
	    	{	    	    
	    	    _timer.second -= 60;
	    	    _timer.minute++;
	    	    
	    	    if(_timer.minute>=60)
	    	    {
	    	        _timer.minute -= 60;
	    	        _timer.hour++;
	    	    }
	    	}

	    	Timer__Refresh();
	    }
	}

	private void Timer__Refresh()
	{
		string str              = string.Empty;
		string str_Timer        = str_Interval+str_Colon+str_Interval;

		// Hours appear only when non-zero, and seconds are padded to two digits, so 1 minute 5
		// seconds shows as 1, then the str_Interval/str_Colon separator, then 05.
		if(_timer.hour>0)	    {str += (_timer.hour.ToString()+str_Timer);}
		str += (_timer.minute.ToString()+str_Timer);
		
		String_Add_Length       (ref str,_timer.second,2,"0");

		Label_Text              (ref timer__Label,str);
	}

    private void Timer__Clear()
	{
		Zero                (ref timer);
		Zero				(ref _timer.second);
		Zero				(ref _timer.minute);
		Zero				(ref _timer.hour);
	}

	public void Record__Input()
    {
		if(!is_Recording)
		{
			Record__Start			();
		}
		else
		{
			Record__End             ();

    	}
	}

	private void Record__Start()
    {
		True                    (ref is_Recording);
		
        Button__Refresh			();
		
		// Recording hides the storage panel if it is open and stops free candy; Record__End
		// restarts free candy but does not reopen storage.
		if(mag.ui.gameplay.storage.enable)   mag.ui.gameplay.storage.Enable         (false);
		
		mag.ui.gameplay.free_Candy.Disable();

		mag.sound.Tap			();

		Record__Start_          ();
	}

	private void Record__End()
    {
		False                   (ref is_Recording);

		Button__Refresh			();
		Timer__Clear			();
		Timer__Refresh			();
		
		mag.ui.gameplay.free_Candy._Start();
		
        mag.sound.Tap			();
		
		// Ending a recording checks the share-replay task, then sets the replay update flag that
		// Replay__Update reads each frame.
		_Task.Completed__Check(_Task._id.share_Replay,  Global._data_Name.task.completed.share_Replay);
		
		Record__Stop_           ();
		Replay__Update__Start   ();
	}

	public void Check__Record__Close()
	{
		if(storage)                 Button__Off             ();
	}
}
