using UnityEngine;

/// <summary>
/// The free candy button that pops up on the gameplay screen after a while of play (while the
/// "free candys pop up" setting is on and the tutorial is over). A tap asks to watch a video ad
/// for get_Candy.candys.free candies; OK shows the ad (Ads.Show), and Ads gives the candies when
/// the video was watched (Finished) or notes why not (Failed). Any screen laid over the gameplay
/// hides the button (Disable) and gives it back when it closes (_Start).
/// </summary>
public class UI_Gameplay_Free_Candy : MyBehaviour
{
	public Manager mag;
	public Ads ads;

	public GameObject button_Obj;
	public UISprite button_Sprite;

	/// <summary>
	/// Seconds of play in the gameplay screen before the button pops up.
	/// </summary>
	public readonly float interval = 60f;
	public readonly string sprite_Name = "UI_Menu_Shop_Get_Candys";

	float timer;
	/// <summary>
	/// The interval has passed: the button is up until a video is watched.
	/// </summary>
	bool is_Pop;
	/// <summary>
	/// No screen is laid over the gameplay (Disable clears it, _Start sets it).
	/// </summary>
	bool is_Enable;

	public void Init()
	{
		Sprite_Refresh(ref button_Sprite, sprite_Name);
		True(ref is_Enable);
		Interval__Start();
	}

	/// <summary>
	/// Polls the ad networks' results (Ads._Update), and counts the interval while the gameplay
	/// screen is up; call every frame.
	/// </summary>
	public void _Update()
	{
		ads._Update();

		if (!is_Pop && Term__Count())
		{
			if (Term_Timer(ref timer, interval, false))
			{
				True(ref is_Pop);
				Refresh();
			}
		}
	}

	bool Term__Count()
	{
		return is_Enable && Global.setting.advertise.is_Ad_Pop && mag.tutorial.Term_Lock() && mag.main.Term__State(_State.gameplay.active);
	}

	/// <summary>
	/// Hides the button and counts the interval again from the start.
	/// </summary>
	public void Interval__Start()
	{
		Zero(ref timer);
		False(ref is_Pop);
		Refresh();
	}

	/// <summary>
	/// The gameplay screen is back: the button shows again if it had popped up.
	/// </summary>
	public void _Start()
	{
		True(ref is_Enable);
		Refresh();
	}

	/// <summary>
	/// A screen is laid over the gameplay: the button hides and the interval waits.
	/// </summary>
	public void Disable()
	{
		False(ref is_Enable);
		Refresh();
	}

	void Refresh()
	{
		Active(button_Obj, is_Pop && is_Enable && Global.setting.advertise.is_Ad_Pop && mag.tutorial.Term_Lock());
	}

	// Input
	public void Input_Confirm()
	{
		string content = mag.ui.menu.get_Candy._text.confirm.content;
		String_Replace(ref content, str_Key_Number, mag.ui.menu.get_Candy.candys.free.ToString());

		mag.ui.message.OK(_State.gameplay.free_Candys_Confirm, mag.ui.menu.get_Candy._text.confirm.title, content, mag.ui.message.common.texts.ok);
		mag.sound.Tap();
	}

	public void Input_Confirm_Close()
	{
		mag.ui.message.Disable(_State.gameplay.active);
		mag.sound.Tap();
	}

	public void Input_Confirm_OK()
	{
		mag.sound.Tap();
		ads.Show(ads._states.item);
	}

	// Ads
	/// <summary>
	/// The video was watched and Ads gave the candies: the confirm closes and the next interval
	/// starts.
	/// </summary>
	public void Finished()
	{
		Interval__Start();
		Confirm__Close();
	}

	/// <summary>
	/// No video was watched (Ads noted why): the confirm closes and the button stays.
	/// </summary>
	public void Failed()
	{
		Confirm__Close();
	}

	void Confirm__Close()
	{
		if (mag.main.Term__State(_State.gameplay.free_Candys_Confirm))
		{
			mag.ui.message.Disable(_State.gameplay.active);
		}
	}
}
