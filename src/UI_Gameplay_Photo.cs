using UnityEngine;

/// <summary>
/// Takes a photo of the screen and opens the photo menu: the photo (zoomable through UI_Texture),
/// an album button that saves it among the player's photos, and share buttons over pages. The
/// screen is read in _Update, on the frame after Take_Photo, as Data__Snapshot does; a white flash
/// shows for flash_Time before the menu opens.
/// </summary>
public class UI_Gameplay_Photo : MyBehaviour
{
	public Manager mag;
	public UI_Gameplay gp;

	public GameObject menu_Prefab;

	private GameObject menu_Obj;

	[System.NonSerialized]
	public UI_Menu_Photo_Prefab menu_Cls;

	/// <summary>
	/// The last photo taken, at the screen's size. UI_Texture shows it when zoomed.
	/// </summary>
	[System.NonSerialized]
	public Texture2D texture2D_Standard;

	/// <summary>
	/// step is one of _steps; return_State is the gameplay state the menu goes back to.
	/// </summary>
	public _Take _take = new _Take();
	public class _Take
	{
		public int step;
		public float timer;
		public int return_State;
		public readonly float flash_Time = 0.15f;
	}

	public _Steps _steps = new _Steps();
	public class _Steps
	{
		public int idle, capture, flash;
	}

	public _Album _album = new _Album();
	public class _Album
	{
		public bool is_Saved;
		public string path;
		public readonly string file_Head = "Photo_";
		public readonly string date_Format = "yyyyMMdd_HHmmss_fff";
	}

	/// <summary>
	/// Share targets are numbered 0 to number - 1 and shown share_Button_Objs.Length to a page.
	/// </summary>
	public _Share _share = new _Share();
	public class _Share
	{
		public int page;
		public int page_Max;
		public readonly int number = 8;
		public readonly string sprite_Name = "UI_Menu_Photo_Share_";
		public readonly string file_Name = "Photo_Share";
	}

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "PHOTO";
		public string album = "SAVE TO ALBUM";
		public string album_Saved = "SAVED";
		public string share = "SHARE";
		public string share_Large = "SHARE";
		public string share_Button = "SHARE [Number]";
		public string saved_Note = "SAVED TO THE ALBUM.";
		public string shared_Note = "READY TO SHARE.";
	}

	public void Init()
	{
		int idx = -1;
		Order(ref idx, ref _steps.idle);
		Order(ref idx, ref _steps.capture);
		Order(ref idx, ref _steps.flash);

		Set(ref _take.step, _steps.idle);
	}

	// ------------------------------------------------------------------ Take

	/// <summary>
	/// Called from the storage drawer, the zoomed-out button and the playback's stay; the screen is
	/// read on the next _Update, after this frame is drawn.
	/// </summary>
	public void Take_Photo()
	{
		if (_take.step == _steps.idle)
		{
			Set(ref _take.return_State, mag.main.state);
			gp.window.Disable();
			Set(ref _take.step, _steps.capture);
		}
	}

	/// <summary>
	/// Call every frame, whatever the state; it does nothing until Take_Photo.
	/// </summary>
	public void _Update()
	{
		if (_take.step == _steps.capture)
		{
			Capture();

			mag.ui.Color__Take_Photo();
			mag.sound.Tap();

			Zero(ref _take.timer);
			Set(ref _take.step, _steps.flash);
		}
		else if (_take.step == _steps.flash)
		{
			if (Term_Timer(ref _take.timer, _take.flash_Time, false))
			{
				Set(ref _take.step, _steps.idle);
				Menu__Open();
			}
		}
	}

	private void Capture()
	{
		if (texture2D_Standard != null)
		{
			Destroy(texture2D_Standard);
		}

		texture2D_Standard = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		texture2D_Standard.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		texture2D_Standard.Apply();

		False(ref _album.is_Saved);
	}

	// ------------------------------------------------------------------ Menu

	private void Menu__Open()
	{
		mag.ui.message.Disable(_State.menu.photo, true);

		Menu__Instantiate();

		mag.ui.menu.Enable(mag.ui.menu._id.photo);
		mag.ui.menu.Button_Close(mag.ui.menu._close.close);
		mag.ui.menu.Title(_text.title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		False(mag.ui.menu.item_Page_Root);

		menu_Cls.texture.mainTexture = texture2D_Standard;

		Language_Set(menu_Cls.share_Text_Objs, ref menu_Cls.share_Text_Labels, _text.share);
		Language_Set(menu_Cls.share_Button_Large__Text__Objs, ref menu_Cls.share_Button_Large__Text__Labels, _text.share_Large);

		Set(ref _share.page, 1);
		Set(ref _share.page_Max, mag.ui.menu.Page_Max_Set(_share.number, menu_Cls.share_Button_Objs));

		Menu__Album__Refresh();
		Menu__Share__Refresh();
	}

	private void Menu__Instantiate()
	{
		if (Term__ObjInstantiate(ref menu_Obj, menu_Prefab, mag.ui.menu.root, "Photo"))
		{
			menu_Cls = menu_Obj.GetComponent<UI_Menu_Photo_Prefab>();
			// The share buttons' text arrays are jagged, so they are put together here from the
			// bitmap and dynamic halves.
			Language_Combine(ref menu_Cls.share_Button_Text_Objs, ref menu_Cls.share_Button_Text_Labels, ref menu_Cls.share_Button_Text_Bitmap_Objs, ref menu_Cls.share_Button_Text_Bitmap_Labels, ref menu_Cls.share_Button_Text_Dynamic_Objs, ref menu_Cls.share_Button_Text_Dynamic_Labels, menu_Cls.share_Button_Objs.Length);
		}
	}

	private void Menu__Destroy()
	{
		if (menu_Obj != null)
		{
			Destroy(menu_Cls);
			Destroy(menu_Obj);
		}
	}

	public void Input_Menu_Close()
	{
		Menu__Destroy();

		// A photo taken during playback goes back to the playback's stay; any other goes back to
		// gameplay through the menu's close.
		if (_take.return_State == _State.gameplay.playback)
		{
			Active(mag.ui.menu.root, false);
			mag.ui.currency.Disable();
			mag.ui.message.Disable(_State.gameplay.playback, false);
			mag.sound.Tap();
		}
		else
		{
			mag.ui.menu.Close();
		}
	}

	// ------------------------------------------------------------------ Album

	/// <summary>
	/// Saves the photo once among the player's photos (_Path.local.photo).
	/// </summary>
	public void Menu__Input__Album()
	{
		if (!_album.is_Saved)
		{
			Directory_Create(_Path.local.photo);
			Set(ref _album.path, _Path.local.photo + str_Symbol_Slash + _album.file_Head + System.DateTime.Now.ToString(_album.date_Format) + str_Png);
			File_Write_PNG(_album.path, texture2D_Standard);

			True(ref _album.is_Saved);
			Menu__Album__Refresh();

			mag.ui.Note(_text.saved_Note, mag.ui._note.times.standard);
			mag.sound.Tap();
		}
	}

	private void Menu__Album__Refresh()
	{
		if (_album.is_Saved)
		{
			Language_Set(menu_Cls.button_Album_Text_Objs, ref menu_Cls.button_Album_Text_Labels, _text.album_Saved);
		}
		else
		{
			Language_Set(menu_Cls.button_Album_Text_Objs, ref menu_Cls.button_Album_Text_Labels, _text.album);
		}
	}

	// ------------------------------------------------------------------ Share

	public void Input_Menu_Page(int Direction)
	{
		int page = _share.page + Direction;
		if (page >= 1 && page <= _share.page_Max)
		{
			Set(ref _share.page, page);
			Menu__Share__Refresh();
			mag.sound.Tap();
		}
	}

	/// <summary>
	/// Id is the button's place on the page.
	/// </summary>
	public void Input_Menu_Share(int Id)
	{
		int target = mag.ui.menu.Slot_To_Id(_share.page, menu_Cls.share_Button_Objs, Id);
		if (target < _share.number)
		{
			Share();
		}
	}

	public void Menu__Input__Share_Large()
	{
		Share();
	}

	/// <summary>
	/// The photo is written where the device's share sheet takes its file; sharing counts toward
	/// the share-photo task.
	/// </summary>
	private void Share()
	{
		File_Write_PNG(_Path.local.temporary + str_Symbol_Slash + _share.file_Name + str_Png, texture2D_Standard);

		_Task.Completed__Check(_Task._id.share_Photo, Global._data_Name.task.completed.share_Photo);

		mag.ui.Note(_text.shared_Note, mag.ui._note.times.standard);
		mag.sound.Tap();
	}

	private void Menu__Share__Refresh()
	{
		mag.ui.Page_Text_Set(ref menu_Cls.share_Page_Label, _share.page, _share.page_Max);
		Active(menu_Cls.share_Page_Root, _share.page_Max > 1);
		mag.ui.menu.Page_Button_Check(_share.page, _share.page_Max, menu_Cls.share__Page__Roots);

		for (int i = 0; i < menu_Cls.share_Button_Objs.Length; i++)
		{
			int target = mag.ui.menu.Slot_To_Id(_share.page, menu_Cls.share_Button_Objs, i);
			if (target < _share.number)
			{
				Active(menu_Cls.share_Button_Objs[i], true);
				Sprite_Refresh(ref menu_Cls.share_Button_Sprites[i], _share.sprite_Name + target.ToString());

				string text = _text.share_Button;
				String_Replace(ref text, str_Key_Number, (target + 1).ToString());
				Language_Set(menu_Cls.share_Button_Text_Objs[i], ref menu_Cls.share_Button_Text_Labels[i], text);
			}
			else
			{
				Active(menu_Cls.share_Button_Objs[i], false);
			}
		}
	}
}
