/*
 * Holds the references of a paged user list and lays them out in Init. The header has a title, a
 * user count, page text, a search keyword and a search button, followed by page buttons and
 * per-user rows with portrait, name, time, content and close button. Init first combines each
 * row's name, time and content text arrays with Language_Combine. It then positions every element
 * at a _layout offset multiplied by Global.layout.direction, using the *_Array helpers for the
 * per-user arrays. It also allocates the per-user portrait slots, which it leaves empty for other
 * code to fill.
 */
using System;
using UnityEngine;

public class Network__Account__User_List__Prefab : MyBehaviour
{
	public  GameObject 	 title__Root;
	public  GameObject 	 user_Number__Root;
	public  GameObject 	 user_Number__Icon__Root;
	public  GameObject 	 user_Number__Text__Root;
	public  GameObject 	 user_Number__Text__Obj;
	public   UILabel   	 user_Number__Text__Label;
	public  GameObject   page__Root;
	public  GameObject 	 page__Text__Obj;
	public   UILabel	 page__Text__Label;
	public  GameObject   keyword__Root;
	public   UILabel	 keyword__Text__Label;
	public  GameObject   keyword__Button_Close__Root;
	public  GameObject 	 button__Search__Root;
	public  GameObject	 button__Search__Obj;
	public   UISprite 	 button__Search__Sprite;
	
	public  GameObject 	 button__Page__Pivot;
	public  GameObject[] button__Page__Roots;
	public  GameObject[] button__Page__Objs;
	public   UISprite[]  button__Page__Sprites;
	
	public  GameObject[]    user__Roots;
	public  BoxCollider[]   user__Colliders;
	public  GameObject[]    user__Left__Roots;
	public  GameObject[]    user__Right__Roots;
	public  GameObject[]    user__Portrait__Pivots;
	[NonSerialized]
	public  GameObject[]    user__Portrait__Objs;
	[NonSerialized]
	public	Portrait__Prefab[] user__Portrait__Clss;
	public  GameObject[]    user__Portrait__Prompt__Roots;
	public   UILabel[]      user__Portrait__Prompt__Labels;
	public  GameObject[]    user__Portrait__Reject__Roots;
	public  GameObject[]    user__Line_1__Roots;
	public  GameObject[]    user__Line_2__Roots;
	public  GameObject[]    user__Name__Roots;
	/// <summary>
	/// Unity does not serialize jagged arrays, so the name, time and content groups are not filled
	/// from the inspector; Init passes them by ref to Language_Combine before any row reads them.
	/// </summary>
	public  GameObject[][]  user__Name__Text__Objs;
	public   UILabel[][]    user__Name__Text__Labels;
	public  GameObject[]    user__Name__Text__Bitmap__Objs;
	public   UILabel[]      user__Name__Text__Bitmap__Labels;
	public  GameObject[]    user__Name__Text__Dynamic__Objs;
	public   UILabel[]      user__Name__Text__Dynamic__Labels;
	public  GameObject[]    user__Time__Roots;
	public  GameObject[][]  user__Time__Text__Objs;
	public   UILabel[][]    user__Time__Text__Labels;
	public  GameObject[]    user__Time__Text__Bitmap__Objs;
	public   UILabel[]      user__Time__Text__Bitmap__Labels;
	public  GameObject[]    user__Time__Text__Dynamic__Objs;
	public   UILabel[]      user__Time__Text__Dynamic__Labels;
	public  GameObject[]    user__Content__Roots;
	public  GameObject[][]  user__Content__Text__Objs;
	public   UILabel[][]    user__Content__Text__Labels;
	public  GameObject[]    user__Content__Text__Bitmap__Objs;
	public   UILabel[]      user__Content__Text__Bitmap__Labels;
	public  GameObject[]    user__Content__Text__Dynamic__Objs;
	public   UILabel[]      user__Content__Text__Dynamic__Labels;
	public  GameObject[]    user__Close__Roots;
	public  GameObject[]    user__Close__Objs;
	public   UISprite[]     user__Close__Sprites;
	
	public  GameObject      message__Root;
	public  GameObject[]    message__Text__Objs;
	public   UILabel[]      message__Text__Labels;
	
	/// <summary>
	/// Offsets are written for a direction of 1. For example, with a direction of -1 the title at
	/// -85 ends up at 85, and the close button at 63.25 ends up at -63.25.
	/// </summary>
	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public   readonly float title = -85f;
			public User_Number user_Number = new User_Number();
			public class User_Number
			{
				public readonly float icon = 2.5f;
				public readonly float text = 7f;
			}
			
			public  Keyword keyword = new Keyword();
			public class Keyword
			{
				public readonly float root = -64f;
				public readonly float button_Close__Offset = 5f;
			}
			
			public readonly float button__Search = 78.5f;
			public readonly float button__Page   = 79f;
			
			public User user = new User();
			public class User
			{
				public Pivot pivot = new Pivot();
				public class Pivot
				{
					public readonly float left  = -56f;
					public readonly float right = 8.5f;
				}
				public Portrait portrait = new Portrait();
				public class Portrait
				{
					public readonly float prompt = -7.5f;
					public readonly float reject = 5.5f;
				}
				public Text text = new Text();
				public class Text
				{
					public readonly float root = -50.5f;
				}
				public readonly float time = 49.5f;
				public readonly float button__Close = 63.25f;
			}
		}
	}
	
	public void Init()
	{
		// Each call takes its row count from its own roots array, so name, time and content can
		// differ in length. The later Label_Language_Pivot_Array_Array calls use the jagged arrays
		// these calls leave behind, so these calls must come first.
		Language_Combine(ref user__Name__Text__Objs, ref user__Name__Text__Labels, ref user__Name__Text__Bitmap__Objs, ref user__Name__Text__Bitmap__Labels, ref user__Name__Text__Dynamic__Objs, ref user__Name__Text__Dynamic__Labels, user__Name__Roots.Length);
		Language_Combine(ref user__Time__Text__Objs, ref user__Time__Text__Labels, ref user__Time__Text__Bitmap__Objs, ref user__Time__Text__Bitmap__Labels, ref user__Time__Text__Dynamic__Objs, ref user__Time__Text__Dynamic__Labels, user__Time__Roots.Length);
		Language_Combine(ref user__Content__Text__Objs, ref user__Content__Text__Labels, ref user__Content__Text__Bitmap__Objs, ref user__Content__Text__Bitmap__Labels, ref user__Content__Text__Dynamic__Objs, ref user__Content__Text__Dynamic__Labels, user__Content__Roots.Length);
		
		int direction = Global.layout.direction;
		
		PosSetX(title__Root, 
		_layout.position_X.title * direction);
		
		PosSetX(user_Number__Icon__Root, 
		_layout.position_X.user_Number.icon * direction);
		PosSetX(user_Number__Text__Root, 
		_layout.position_X.user_Number.text * direction);
		Label_Language_Pivot(user_Number__Text__Obj, ref user_Number__Text__Label, -1);
		
		Label_Language_Pivot(page__Text__Obj, ref page__Text__Label, -1);
		
		PosSetX(keyword__Root, 
		_layout.position_X.keyword.root * direction);
		// The keyword label uses the overload without a GameObject, since the class has a
		// keyword__Text__Label but no keyword text object field.
		Label_Language_Pivot(ref keyword__Text__Label, -1);
		
		PosSetX(button__Search__Root, 
		_layout.position_X.button__Search * direction);
		
		// As on the detail board, the page buttons receive the raw 79 and not a value multiplied
		// by direction.
		Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.button__Page);
		
		PosSetX_Array(user__Left__Roots, 
		_layout.position_X.user.pivot.left * direction);
		PosSetX_Array(user__Right__Roots,
		_layout.position_X.user.pivot.right * direction);
		
		ScaleSetX_Array(user__Portrait__Pivots, direction);
		// Both arrays are sized by user__Roots.Length, one slot per user row, and every entry
		// starts as null; Init creates no portrait objects itself.
		user__Portrait__Objs = new GameObject[user__Roots.Length];
		user__Portrait__Clss = new Portrait__Prefab[user__Roots.Length];
		PosSetX_Array(user__Portrait__Prompt__Roots,
		_layout.position_X.user.portrait.prompt * direction);
		PosSetX_Array(user__Portrait__Reject__Roots,
		_layout.position_X.user.portrait.reject * direction);
		
		// Name and content roots share user.text.root, -50.5 times direction, so both lines of a
		// row start at the same x.
		PosSetX_Array(user__Name__Roots,
		_layout.position_X.user.text.root * direction);	
		Label_Language_Pivot_Array_Array(user__Name__Text__Objs,
		ref user__Name__Text__Labels, -1);
		
		PosSetX_Array(user__Time__Roots,
		_layout.position_X.user.time * direction);
		// The time labels get right instead of the -1 given to the name and content labels. The
		// time column sits at 49.5 times direction, while name and content sit at -50.5 times
		// direction.
		Label_Language_Pivot_Array_Array(user__Time__Text__Objs,
		ref user__Time__Text__Labels, right);
		
		PosSetX_Array(user__Content__Roots,
		_layout.position_X.user.text.root * direction);
		Label_Language_Pivot_Array_Array(user__Content__Text__Objs,
		ref user__Content__Text__Labels, -1);
		
		// The close buttons are only moved; unlike the detail board's edit buttons, no ScaleSetX
		// is applied to them.
		PosSetX_Array(user__Close__Roots,
		_layout.position_X.user.button__Close * direction);
	}
}
