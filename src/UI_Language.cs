using UnityEngine;

/// <summary>
/// Re-applies what follows the language (Global.setting.language, made current by _Language.Set)
/// to the screens: the texts they copy from their text fields into their button and text tables
/// (each screen's Init_Text / __Init__Text, kept apart for this), and, with Is_Layout, the gameplay
/// screen's layout, mirrored for the language's reading direction. Each label's font (its bitmap
/// or dynamic label) follows the language when its text is shown (Language_Set).
/// </summary>
public class UI_Language : MyBehaviour
{
	public Manager mag;

	public void Setup(bool Is_Layout)
	{
		Setup__Text();

		if (Is_Layout)
		{
			mag.ui.gameplay.Layout();
		}
	}

	void Setup__Text()
	{
		mag.ui.gameplay.window.Init_Text();
		mag.ui.gameplay.calendar.Init_Text();

		mag.ui.menu.main.Main__Init__Text();
		mag.ui.menu.main.Shop__Init__Text();

		mag.ui.menu.setting.Main__Init__Text();
		mag.ui.menu.setting.Sound__Init__Text();
		mag.ui.menu.setting.UI__Init__Text();
		mag.ui.menu.setting.Graphic__Init__Text();
		mag.ui.menu.setting.Multiplayer__Init__Text();
		mag.ui.menu.setting.Protect__Init__Text();

		mag.ui.menu.task.Init__Text();

		mag.multi.server.Menu__Init__Text();
	}
}
