using UnityEngine;


/// <summary>
/// Menu_Download.
/// </summary>
public class UI_Menu_Download : MyBehaviour
{
	public Manager mag;
	public GameObject prefab;
	GameObject obj;
	[System.NonSerialized] public UI_Menu_Download_Prefab cls;
	
	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "DOWNLOAD";
		public string game_Name = "BOKU BOKU";
		public string app_Store = "APP STORE";
		public string google_Play = "GOOGLE PLAY";
	}//Class_End.
	
	public _Sprite_Name _sprite_Name = new _Sprite_Name();
	public class _Sprite_Name
	{
		/// <summary>
		/// Sprite names handed to Sprite_Refresh to choose the QR code image.
		/// </summary>
		public readonly string app_Store = "UI_Menu_Download_App_Store";
		public readonly string google_Play = "UI_Menu_Download_Google_Play";
	}//Class_End.

	[System.NonSerialized] public float position_Offset = 35.5f;
	
	//====================================================================================================
	// Start.
	//====================================================================================================
	public void _Start ()
	{
		mag.ui.message.Disable (_State.menu.download, true);
		
		Instantiate ();
		
		mag.ui.menu.Enable (mag.ui.menu._id.download);
		mag.ui.menu.Button_Close (mag.ui.menu._close.back);
		mag.ui.menu.Title (_text.title);
		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom_Disable ();
		
		// Hides the page root, because this menu has no pages.
		False (mag.ui.menu.item_Page_Root);
		Refresh ();
		
		mag.sound.Tap ();
	}//Func_End.

	void Instantiate ()
	{
		// cls is fetched and Init runs only when Term__ObjInstantiate returns true, and otherwise
		// cls keeps the value from an earlier call.
		if (Term__ObjInstantiate (ref obj, prefab, mag.ui.menu.root, "Download"))
		{
			cls = obj.GetComponent <UI_Menu_Download_Prefab> ();
			cls.Init ();
		}//if_end.
	}//Func_End.
	
	public void _Destory ()
	{
		if (obj != null)
		{
			// Removes the prefab component with its GameObject, and Back and Close call this
			// before they navigate away.
			Destroy (cls);
			Destroy (obj);
		}//if_end.
	}//Func_End.
	
	//====================================================================================================
	// Button.
	//====================================================================================================
	public void Back ()
	{
		_Destory ();
		mag.ui.menu.main.Main_ (false);
	}//Func_End.
	
	public void Close ()
	{
		_Destory ();
		mag.ui.menu.Close ();
	}//Func_End.

	//====================================================================================================
	// Refresh.
	//====================================================================================================
	void Refresh ()
	{
		// Every write here goes through cls, so Instantiate must have set it before Refresh runs.
		Language_Set (cls.app_Icon_Text_Objs, ref cls.app_Icon_Text_Labels, _text.game_Name);
		Language_Set (cls.app_Store_Text_Objs, ref cls.app_Store_Text_Labels, _text.google_Play);
		
		// The QR code sprite is swapped by name through Sprite_Refresh, which takes
		// cls.qr_Code__Sprite by ref.
		Sprite_Refresh (ref cls.qr_Code__Sprite, _sprite_Name.google_Play);
	}//Func_End.
}//Class_End.
