/*
 * Drives the About menu. _Start creates or reuses the About prefab, sets up the shared menu frame
 * and draws the current page, and Input_Page moves the page and redraws it. Refresh shows only the
 * page object that matches the 1-based page number, and it fills text for page 1 (version) and
 * page 3 (credits). Back and Close destroy the prefab before returning to the main menu or closing
 * it.
 */
using UnityEngine;


/// <summary>
/// Menu_About.
/// </summary>
public class UI_Menu_About : MyBehaviour
{
	public Manager mag;
	public GameObject prefab;
	GameObject obj;
	[System.NonSerialized] public UI_Menu_About_Prefab cls;

	// Variable.
	int page;
	/// <summary>
	/// Pages are numbered from 1 to this value, which Refresh passes to Page_Check together with
	/// the page button roots.
	/// </summary>
	const int page_Max = 3;

	public _Text _text = new _Text();
	public class _Text
	{
		public string title = "ABOUT";
		public string version = "BOKU BOKU VERSION";

		public string maker = "MAKER:";
		public string lkf = "ALEX MORGAN";

		public string tester = "TESTER:";
		public string lts = "JORDAN PIKE";
	}//Class_End.

	public BBCode bbCode = new BBCode();
	public class BBCode
	{
		public string brown = "[b28950]";
		public string black = "[81521d]";
		public string end = "[-]";
	}//Class_End.
	
	/// <summary>
	/// Local Y given to the prefab only when Instantiate actually creates it.
	/// </summary>
	float prefab_Position_Y = 15;
	
	//====================================================================================================
	// Start.
	//====================================================================================================
	public void _Start ()
	{
		mag.ui.message.Disable (_State.menu.about, true);
		
		Instantiate ();
		
		mag.ui.menu.Enable (mag.ui.menu._id.about);
		mag.ui.menu.Button_Close (mag.ui.menu._close.back);
		mag.ui.menu.Title (_text.title);
		mag.ui.menu.Bottom_Disable ();
		
		Active (mag.ui.menu.item_Page_Root, false);
		// page is set through One before the first Refresh, so Refresh always reads a set page
		// number.
		One (ref page);
		Refresh ();
		
		mag.sound.Tap ();
	}//Func_End.
	
	void Instantiate ()
	{
		// Positioning and Init run only when Term__Instantiate returns true, so on a false return
		// cls must still hold the component from an earlier call.
		if (mag.ui.menu.Term__Instantiate (ref obj, prefab, "About"))
		{
			PosSetY (obj, prefab_Position_Y);
			
			cls = obj.GetComponent <UI_Menu_About_Prefab> ();
			cls.Init ();
		}//if_end.
	}//Func_End.
	
	public void _Destory ()
	{
		if (obj != null)
		{
			// Removes the prefab component and its GameObject, and Back and Close call this before
			// they navigate away.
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
		mag.ui.menu.Page_Set (page);
		mag.ui.menu.Page_Check (page, page_Max, cls.page__Button__Roots);
		
		// page is 1-based and page_Objs is 0-based, so on page 2 only page_Objs[1] is enabled and
		// every other entry is disabled.
		for (int i = 0; i < cls.page_Objs.Length; i ++)
		{
			if (i+1 == page)	True (cls.page_Objs [i]);
			else				False (cls.page_Objs [i]);
		}//Loop_End.
		
		// Only pages 1 and 3 fill labels here, and page 2 shows its object with no text set by
		// this method.
		if (page == 1)
		{
			string str = String_Language_Fix (_text.version);
			// Joins the binary version string and the localized label with a space, in the order
			// that String_Combine_Layout_Direction picks.
			string _version = String_Combine_Layout_Direction (Global._version.binary, str_Spacebar, str);
			Language_Set (cls.version_Text_Obj, ref cls.version_Text_Label, _version);
		}//if_end.
		
		else if (page == 3)
		{
			// Each credit heading is wrapped in the brown tag and each name in the black tag, both
			// closed by the end tag, with a blank line between the maker and tester blocks.
			string str = bbCode.brown + String_Language_Fix (_text.maker) + bbCode.end;
			str += str_Newline + bbCode.black + String_Language_Fix (_text.lkf) + bbCode.end;
			str += str_Newline + str_Newline;
			str += bbCode.brown + String_Language_Fix (_text.tester) + bbCode.end;
			str += str_Newline + bbCode.black + String_Language_Fix (_text.lts) + bbCode.end;
			
			Language_Set (cls.credits_Text_Objs, ref cls.credits_Text_Labels, str);
		}//if_end.
	}//Func_End.
	
	//====================================================================================================
	// Input.
	//====================================================================================================
	public void Input_Page (int Toggle)
	{
		// Toggle is added as it comes, so -1 on page 3 gives page 2, and Refresh then redraws for
		// that number.
		page += Toggle;
		Refresh ();
		mag.sound.Tap ();
	}//Func_End.
}//Class_End.
