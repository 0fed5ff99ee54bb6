/*
 * Holds inspector references for a portrait editor: pages of shape and colour slots, a cursor,
 * page buttons, a portrait preview, an OK button, and item slots with price, currency and lock
 * objects. It has no methods of its own.
 */
using System;
using UnityEngine;

public class Network__Account__Portrait__Edit__Prefab : MyBehaviour
{
	public  GameObject[]   type__Page__Roots;
		
	/// <summary>
	/// Unity does not serialize jagged arrays, so type__Slot__Roots stays null until code assigns
	/// it at runtime, just like the [NonSerialized] portrait and item slot fields.
	/// </summary>
	public  GameObject[][] type__Slot__Roots;
	public  GameObject[]   type__Slot__Page__Shape__Roots;
	public  GameObject[]   type__Slot__Page__Color__Roots;
	public   UISprite[]    type__Slot__Page__Bg__Sprites;
	
	public  GameObject     type__Cursor__Root;
	
	public  GameObject[]   type__Button__Page__Roots;
	public  GameObject[]   type__Button__Page__Objs;
	
	
	public  GameObject      portrait__Root;
	public  GameObject      portrait__Pivot;
	public  GameObject      portrait__Scale;
	[NonSerialized]
	public  GameObject      portrait__Obj;
	[NonSerialized]
	public	Portrait__Prefab portrait__Cls;
	
	
	public  GameObject      button__Ok__Root;
	public  GameObject[]    button__Ok__Text__Objs;
	public   UILabel[]      button__Ok__Text__Labels;
	
	
	public  GameObject      item__Root;
	public  GameObject      item__Slot__Root;
	public  GameObject      item__Cursor__Root;
	public   UISprite       item__Cursor__Sprite;
	public  GameObject[]    item__Slot__Roots;
	public   UISprite[]     item__Slot__Border__Sprites;
	public   UISprite[]     item__Slot__Bg__Sprites;
	[NonSerialized]
	public  GameObject[]    item__Slot__Objs;
	[NonSerialized]
	public	UI_Dressing_Slot[] item__Slot__Clss;
	public  GameObject[]    item__Slot__Currency__Objs;
	public  GameObject[]    item__Slot__Lock__Objs;
	public   UILabel[]      item__Slot__Price__Labels;
	
	public  GameObject[]    item__Button__Page__Roots;
	public  GameObject[]    item__Button__Page__Objs;
}
