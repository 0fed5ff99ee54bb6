using UnityEngine;

/// <summary>
/// The get candys page (menu page _id.get_Candys), opened from the shop or from any screen that
/// lacks candies; Activate keeps the screen to return to (state, one of states), which
/// Input__Began__Menu.Get_Candys__Close reopens. Its first button asks to watch a video ad for
/// candys.free candies (Ads.Show); the others are the candy packs, bought in the app store when
/// the child protect setting allows in-app purchases.
/// </summary>
public class UI_Menu_Get_Candy : MyBehaviour
{
	public Manager mag;
	public Ads ads;

	/// <summary>
	/// The page's buttons: [_button.free] the video, then one per pack (candys.packs).
	/// </summary>
	public GameObject[] button_Objs;
	public UILabel[] button_Labels;

	/// <summary>
	/// The screen to return to, one of states.
	/// </summary>
	public int state;

	public States states = new States();
	public class States
	{
		public int gameplay, tile, tile_Buy, dressing, dressing_Buy, shop, portrait_Edit, portrait_Edit_Buy;
		public World world = new World();
		public class World
		{
			public int save, load, delete;
		}
		public Unlock unlock = new Unlock();
		public class Unlock
		{
			public Type tile = new Type();
			public Type dressing = new Type();
			public class Type
			{
				public int menu, buy_All, type, buy_Type;
			}
		}
	}

	public _Candys candys = new _Candys();
	public class _Candys
	{
		/// <summary>
		/// Candies given for one watched video.
		/// </summary>
		public int free = 10;
		public int[] packs = { 100, 500, 1000 };
	}

	public _Button _button = new _Button();
	public class _Button
	{
		public int free;
		/// <summary>
		/// The first pack's button; pack i is button pack + i.
		/// </summary>
		public int pack;
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "GET CANDYS";
		public string free = "FREE [Number] CANDYS";
		public string pack = "[Number] CANDYS";
		public Confirm confirm = new Confirm();
		public class Confirm
		{
			public string title = "FREE CANDYS";
			public string content = "WATCH A VIDEO TO GET [Number] CANDYS?";
		}
		public IAP_Closed iap_Closed = new IAP_Closed();
		public class IAP_Closed
		{
			public string title = "IN APP PURCHASE";
			public string content = "IN APP PURCHASE IS CLOSED IN THE CHILD PROTECT SETTING.";
		}
	}

	public void Init()
	{
		// Every return state is a distinct value; the first one (0) is gameplay.
		int i = -1;
		Order(ref i, ref states.gameplay);
		Order(ref i, ref states.tile);
		Order(ref i, ref states.tile_Buy);
		Order(ref i, ref states.dressing);
		Order(ref i, ref states.dressing_Buy);
		Order(ref i, ref states.shop);
		Order(ref i, ref states.portrait_Edit);
		Order(ref i, ref states.portrait_Edit_Buy);
		Order(ref i, ref states.world.save);
		Order(ref i, ref states.world.load);
		Order(ref i, ref states.world.delete);
		Order(ref i, ref states.unlock.tile.menu);
		Order(ref i, ref states.unlock.tile.buy_All);
		Order(ref i, ref states.unlock.tile.type);
		Order(ref i, ref states.unlock.tile.buy_Type);
		Order(ref i, ref states.unlock.dressing.menu);
		Order(ref i, ref states.unlock.dressing.buy_All);
		Order(ref i, ref states.unlock.dressing.type);
		Order(ref i, ref states.unlock.dressing.buy_Type);

		i = -1;
		Order(ref i, ref _button.free);
		Order(ref i, ref _button.pack);
	}

	/// <summary>
	/// Opens the page; State (one of states) is the screen that closing it returns to.
	/// </summary>
	public void Activate(int State)
	{
		Set(ref state, State);

		mag.ui.message.Disable(_State.menu.get_Candys, true);
		mag.ui.gameplay.Enable(false);
		mag.ui.menu.Enable(mag.ui.menu._id.get_Candys);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(_text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		Active(mag.ui.menu.item_Page_Root, false);

		Refresh();

		mag.sound.Tap();
	}

	void Refresh()
	{
		for (int i = 0; i < button_Objs.Length; i++)
		{
			int pack = i - _button.pack;
			string text;

			if (i == _button.free)
			{
				text = _text.free;
				String_Replace(ref text, str_Key_Number, candys.free.ToString());
			}
			else if (pack >= 0 && pack < candys.packs.Length)
			{
				text = _text.pack;
				String_Replace(ref text, str_Key_Number, candys.packs[pack].ToString());
			}
			else
			{
				Active(button_Objs[i], false);
				continue;
			}

			Active(button_Objs[i], true);
			Label_Text(ref button_Labels[i], text);
		}
	}

	// Input
	public void Input(int Id)
	{
		if (Id == _button.free)
		{
			string content = _text.confirm.content;
			String_Replace(ref content, str_Key_Number, candys.free.ToString());

			mag.ui.message.OK(_State.menu.free_Candys_Confirm, _text.confirm.title, content, mag.ui.message.common.texts.ok);
		}
		else if (!Global.setting.protect.is_IAP)
		{
			mag.ui.message.OK(_State.menu.iap_Closed_Message, _text.iap_Closed.title, _text.iap_Closed.content, mag.ui.message.common.texts.ok);
		}
		// Else a pack goes to the app store, which this build does not reach (Global.iaped stays
		// false): nothing is bought.

		mag.sound.Tap();
	}

	public void Input_Confirm_Close()
	{
		mag.ui.message.Disable(_State.menu.get_Candys, true);
		mag.sound.Tap();
	}

	public void Input_Confirm_OK()
	{
		mag.sound.Tap();
		ads.Show(ads._states.shop);
	}

	public void Input_Message()
	{
		mag.ui.message.Disable(_State.menu.get_Candys, true);
		mag.sound.Tap();
	}

	// Ads
	/// <summary>
	/// The video was watched and Ads gave the candies: the confirm closes.
	/// </summary>
	public void Finished()
	{
		Confirm__Close();
	}

	/// <summary>
	/// No video was watched (Ads noted why): the confirm closes.
	/// </summary>
	public void Failed()
	{
		Confirm__Close();
	}

	void Confirm__Close()
	{
		if (mag.main.Term__State(_State.menu.free_Candys_Confirm))
		{
			mag.ui.message.Disable(_State.menu.get_Candys, true);
		}
	}
}
