/*
 * Holds the scene references for a chat screen's header, input field and send button, and Init
 * places them using fixed x-offsets from _layout. Init reads Global.layout.direction once and
 * multiplies each offset by it. It also passes direction to ScaleSetX on the back button, the
 * portrait, the pen and the send button. The [NonSerialized] portrait fields are not set from the
 * inspector and stay null until other code assigns them.
 */
using System;
using UnityEngine;

public class Network__Account__Message_Chat__Prefab : MyBehaviour
{
	public  GameObject anchor__Top__Root;
	public  GameObject anchor__Bottom__Root;
	
	public  GameObject middle__Root;
	public  GameObject middle__Pivot;
	
	public  GameObject message__Pivot__Root;
	public  BoxCollider message__Pivot__Collider;
	
	public  GameObject button__Back__Root;
	public  GameObject button__Back__Pivot;
	
	public  GameObject portrait__Root;
	public  GameObject portrait__Pivot;
	[NonSerialized]
	public  GameObject portrait__Obj;
	[NonSerialized]
	public	Portrait__Prefab portrait__Cls;
	public  GameObject portrait__Reject__Root;
	
	public  GameObject   name__Root;
	public  GameObject[] name__Text__Objs;
	public 	 UILabel[]   name__Text__Labels;
	
	public GameObject   network_State__Root;
	public   UISprite   network_State__Sprite;
	public GameObject   network_State__Text__Pivot;	
	public GameObject   network_State__Text__Root;
	public GameObject[] network_State__Text__Objs;
	public 	 UILabel[] network_State__Text__Labels;
	
	public GameObject button__More__Root;
	
	public  GameObject   input_Field__Root;
	public  GameObject   input_Field__Text__Root;
	public  GameObject[] input_Field__Text__Objs;
	public   UILabel[]   input_Field__Text__Labels;
	public  GameObject   input_Field__Pen__Root;
	
	public  GameObject button__Send__Root;
	public  GameObject button__Send__Obj;
	public   UISprite  button__Send__Sprite;
	
	public 	 UILabel text__Label;
	public 	UILabel date__Label;
	
	/// <summary>
	/// Each readonly float is an x-offset written for a direction of 1, and Init multiplies it by
	/// Global.layout.direction. With a direction of -1, the back button moves from -99 to 99 and
	/// the send button from 99 to -99, so the two swap edges.
	/// </summary>
	public _Layout _layout = new _Layout();
	public class _Layout
	{
		public Position_X position_X = new Position_X();
		public class Position_X
		{
			public readonly float button__Back = -99f;
			public Portrait portrait = new Portrait();
			public class Portrait
			{
				public readonly float root   = -83f;
				public readonly float reject = 5.5f;
			}
			public readonly float name = -65f;
			public Network_State network_State = new Network_State();
			public class Network_State
			{
				public readonly float root = 81.5f;
				public readonly float text = -6.5f;
			}
			public readonly float button__More = 97f;
			public    Input_Field input_Field = new Input_Field();
			public class Input_Field
			{
				public readonly float text = -85f;
				public readonly float pen  = 83.5f;
			}
			public readonly float button__Send = 99f;
		}
	}
	
	public void Init()
	{
		// Both anchors are derived from the same height_Half value, with the bottom one going
		// through Opposite(), so their positions follow the screen anchor each time Init runs.
		PosSetY( anchor__Top__Root, _Screen._anchor.height_Half);
		PosSetY(anchor__Bottom__Root, _Screen._anchor.height_Half.Opposite());
		
		int direction = Global.layout.direction;
		
		PosSetX(button__Back__Root,
		_layout.position_X.button__Back * direction);
		ScaleSetX(button__Back__Pivot, direction);
		
		PosSetX(portrait__Root,
		_layout.position_X.portrait.root * direction);
		ScaleSetX(portrait__Pivot, direction);
		
		PosSetX(portrait__Reject__Root,
		_layout.position_X.portrait.reject * direction);
		
		PosSetX(name__Root,
		_layout.position_X.name * direction);
		
		// The name and input-field labels always get -1, while the network-state labels below get
		// direction, so only the network-state labels follow the layout direction.
		Label_Language_Pivot_Array(name__Text__Objs,
		ref name__Text__Labels, -1);
		
		PosSetX(network_State__Root,  
		_layout.position_X.network_State.root * direction);
		
		PosSetX(network_State__Text__Pivot,
		_layout.position_X.network_State.text * direction);
		
		Label_Language_Pivot_Array(network_State__Text__Objs,
		ref network_State__Text__Labels, direction);
		
		PosSetX(button__More__Root,
		_layout.position_X.button__More * direction);
		
		PosSetX(input_Field__Text__Root,
		_layout.position_X.input_Field.text * direction);
		
		Label_Language_Pivot_Array(input_Field__Text__Objs,
		ref input_Field__Text__Labels, -1);
		
		PosSetX(input_Field__Pen__Root,
		_layout.position_X.input_Field.pen * direction);
		ScaleSetX(input_Field__Pen__Root, direction);
		
		PosSetX(button__Send__Root,
		_layout.position_X.button__Send * direction);
		ScaleSetX(button__Send__Obj, direction);
		
	}
}
