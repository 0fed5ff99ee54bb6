/*
 * Holds the references of a user detail board and lays them out in Init. Init first combines each
 * row's title and content text objects and labels with Language_Combine. It then places the page
 * buttons, the two board halves and the portrait reject mark, and row by row the title, the
 * content and the edit button, each at a _layout offset multiplied by Global.layout.direction. The
 * [NonSerialized] portrait fields are left for other code to fill.
 */
using System;
using UnityEngine;

public class Network__Account__User_Detail__Prefab : MyBehaviour
{
	public  GameObject[]    button__Page__Roots;
	public  GameObject[]    button__Page__Objs;
	public   UISprite[]     button__Page__Sprites;
	
	public  GameObject      board__Left__Root;
	public  GameObject      board__Right__Root;
	public  GameObject      portrait__Pivot;
	[NonSerialized]
	public  GameObject      portrait__Obj;
	[NonSerialized]
	public	Portrait__Prefab portrait__Cls;
	public  GameObject      portrait__Unknown__Obj;
	public  GameObject      portrait__Reject__Root;
	
	public  GameObject      button__Portrait__Edit__Root;
	public  GameObject[]    button__Portrait__Edit__Text__Objs;
	public   UILabel[]      button__Portrait__Edit__Text__Labels;
	
	public  GameObject[]    line__Roots;
	public  GameObject[]    title__Roots;
	/// <summary>
	/// Unity does not serialize jagged arrays like these, so Init passes them by ref to
	/// Language_Combine before anything reads them.
	/// </summary>
	public  GameObject[][]  title__Text__Objs;
	public   UILabel[][]    title__Text__Labels;
	public  GameObject[]    title__Text__Bitmap__Objs;
	public   UILabel[]      title__Text__Bitmap__Labels;
	public  GameObject[]    title__Text__Dynamic__Objs;
	public   UILabel[]      title__Text__Dynamic__Labels;
	
	public  GameObject[]    content__Roots;
	public  GameObject[][]  content__Text__Objs;
	public   UILabel[][]    content__Text__Labels;
	public  GameObject[]    content__Text__Bitmap__Objs;
	public   UILabel[]      content__Text__Bitmap__Labels;
	public  GameObject[]    content__Text__Dynamic__Objs;
	public   UILabel[]      content__Text__Dynamic__Labels;
	
	public  GameObject[]    button__Edit__Roots;
	public  GameObject[]    button__Edit__Objs;
	public   UISprite[]     button__Edit__Sprites;
	
	public  GameObject      gender__Root;
	public  GameObject      gender__Obj;
	public   UISprite       gender__Sprite;
	
	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button__Page = 79f;
			public Board board = new Board();
			public class Board
			{
				public readonly float left = -56f;
				public readonly float right = 8.5f;
				public Portrait portrait = new Portrait();
				public class Portrait
				{
					public readonly float reject = 5.5f;
				}
				public readonly float text = -50.5f;
				public readonly float button__Edit = 46f;
			}
		}
	}
	
	public void Init()
	{
		// These calls must run before the loop below, which indexes title__Text__Objs[i] and
		// content__Text__Objs[i]; the row counts passed in are title__Roots.Length and
		// content__Roots.Length.
		Language_Combine(ref title__Text__Objs, ref title__Text__Labels, ref title__Text__Bitmap__Objs, ref title__Text__Bitmap__Labels, ref title__Text__Dynamic__Objs, ref title__Text__Dynamic__Labels, title__Roots.Length);
		Language_Combine(ref content__Text__Objs, ref content__Text__Labels, ref content__Text__Bitmap__Objs, ref content__Text__Bitmap__Labels, ref content__Text__Dynamic__Objs, ref content__Text__Dynamic__Labels, content__Roots.Length);
		
		int direction = Global.layout.direction;
		
		// Layout_Page_Button receives the raw 79 rather than a value multiplied by direction,
		// unlike every other offset in Init.
		Layout_Page_Button(button__Page__Roots, button__Page__Objs, _layout.position_X.button__Page);
		
		PosSetX(board__Left__Root,
		_layout.position_X.board.left * direction);
		
		PosSetX(board__Right__Root,
		_layout.position_X.board.right * direction);
		
		ScaleSetX(portrait__Pivot, direction);
		PosSetX(portrait__Reject__Root,
		_layout.position_X.board.portrait.reject * direction);
		
		// The loop runs line__Roots.Length times but indexes title__Roots, content__Roots,
		// button__Edit__Roots, button__Edit__Objs and both jagged arrays. Each of these must have
		// at least that many entries, or an IndexOutOfRangeException is thrown.
		for (int i = 0; i < line__Roots.Length; i++)
		{
			PosSetX(title__Roots[i],
			_layout.position_X.board.text * direction);
			
			Label_Language_Pivot_Array(title__Text__Objs[i],
			ref title__Text__Labels[i], -1);
			
			PosSetX(content__Roots[i],
			_layout.position_X.board.text * direction);
			
			Label_Language_Pivot_Array(content__Text__Objs[i],
			ref content__Text__Labels[i], -1);
			
			PosSetX(button__Edit__Roots[i],
			_layout.position_X.board.button__Edit * direction);
			ScaleSetX(button__Edit__Objs[i], direction);
		}
		
		ScaleSetX(gender__Obj, direction);
	}
}
