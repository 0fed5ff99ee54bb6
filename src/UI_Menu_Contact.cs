using UnityEngine;


/// <summary>
/// Menu_Contact.
/// </summary>
public class UI_Menu_Contact : MyBehaviour
{
	public Manager mag;
	public GameObject prefab;
	GameObject obj;
	[System.NonSerialized] public UI_Menu_Contact_Prefab cls;

	/// <summary>
	/// Filled by Init and indexed by the values in _url.id, and the same values arrive as
	/// Input_Button's Id.
	/// </summary>
	string[] urls;
	
	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "CONTACT";
		public string content = "Hello! I am Alex Morgan, the BOKU BOKU's maker.";
	}//Class_End.
	
	public _Url _url = new _Url();
	public class _Url
	{
		/// <summary>
		/// Slot numbers in urls for each link, which Init passes through Order before the array is
		/// built.
		/// </summary>
		public Id id = new Id();
		public class Id
		{
			public int facebook;
			public int twitter;
			public int weibo;
			public int mail;
		}//Class_End.
		
		public readonly string facebook = "https://www.facebook.com/alexmorgan.example";
		public readonly string twitter = "https://twitter.com/alexmorgan_example";
		public readonly string weibo = "http://weibo.com/alexmorganexample";
		public readonly string mail = "mailto:contact@studio.example";
	}//Class_End.

	//====================================================================================================
	// Init.
	//====================================================================================================
	public void Init ()
	{
		// max starts at -1 and goes into each Order call with an id, and the increment after them
		// turns it into a length, so a final max of 3 gives a four-entry array covering indexes 0
		// to 3.
		int max = -1;
		Order (ref max, ref _url.id.facebook);
		Order (ref max, ref _url.id.twitter);
		Order (ref max, ref _url.id.weibo);
		Order (ref max, ref _url.id.mail);
		max ++;
		
		urls = new string[max];
		// Each URL is written to the slot its id names, so the array order follows the ids and not
		// the order of these lines.
		Set (ref urls [_url.id.facebook], _url.facebook);
		Set (ref urls [_url.id.twitter], _url.twitter);
		Set (ref urls [_url.id.weibo], _url.weibo);
		Set (ref urls [_url.id.mail], _url.mail);
	}//Func_End.
	
	//====================================================================================================
	// Start.
	//====================================================================================================
	public void Open ()
	{
		mag.ui.message.Disable (_State.menu.contact, true);
		
		Instantiate ();
		
		mag.ui.menu.Enable (mag.ui.menu._id.contact);
		mag.ui.menu.Button_Close (mag.ui.menu._close.back);
		mag.ui.menu.Title (_text.title);
		mag.ui.menu.Page_Disable ();
		mag.ui.menu.Bottom_Disable ();
		
		Active (mag.ui.menu.item_Page_Root, false);
		Refresh ();
		
		mag.sound.Tap ();
	}//Func_End.

	void Instantiate ()
	{
		// Creates the prefab only while obj is null, so later Opens reuse obj and cls.
		if (obj == null)
		{
			obj = Instantiate (prefab) as GameObject;
			obj.name = "Contact";
			ParentSet (obj, mag.ui.menu.root);
			Obj_Reset (obj);
			
			cls = obj.GetComponent <UI_Menu_Contact_Prefab> ();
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
		// The text uses the dynamic font type, and the alignment below is applied to the label at
		// that font type's index.
		Language_Set (cls.text_Objs, ref cls.text_Labels, _text.content, _Language.font_Type.dynamic);
		
		Label_Language_Alignment (ref cls.text_Labels [(int)_Language.font_Type.dynamic]);
	}//Func_End.
	
	//====================================================================================================
	// Input.
	//====================================================================================================
	public void Input_Button (int Id)
	{
		mag.sound.Tap ();
		// Id indexes urls directly, so it must be one of the ids set in Init and below the array
		// length, or the lookup throws.
		Application.OpenURL (urls [Id]);
	}//Func_End.
}//Class_End.
