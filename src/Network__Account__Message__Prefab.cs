/*
 * Holds references only and has no logic: the root, a message's content text, date and retry
 * button, and the background built from arrow, near, far and middle sprites. It derives from
 * MonoBehaviour rather than MyBehaviour, so it has none of the position helpers the other prefabs
 * call, and other code must read or set these fields.
 */
using UnityEngine;

public class Network__Account__Message__Prefab : MonoBehaviour
{
	public GameObject root;
	
	public GameObject content__Pivot;
	public GameObject content__Text__Obj;
	public UILabel    content__Text__Label;
	public GameObject content__Date__Root;
	public GameObject content__Date__Text__Root;
	public GameObject content__Date__Text__Obj;
	public UILabel    content__Date__Text__Label;
	public GameObject content__Button__Retry__Root;
	public GameObject content__Button__Retry__Obj;
	
	public GameObject bg__Root;
	public GameObject bg__Arrow__Pivot;
	public GameObject bg__Arrow__Obj;
	public UISprite   bg__Arrow__Sprite;
	public GameObject bg__Top__Near__Obj;
	public UISprite   bg__Top__Near__Sprite;
	public GameObject bg__Top__Far__Root;
	public GameObject bg__Top__Far__Obj;
	public UISprite   bg__Top__Far__Sprite;
	public GameObject bg__Bottom__Root;
	public GameObject bg__Bottom__Near__Obj;
	public UISprite   bg__Bottom__Near__Sprite;
	public GameObject bg__Bottom__Far__Root;
	public GameObject bg__Bottom__Far__Obj;
	public UISprite   bg__Bottom__Far__Sprite;
	public GameObject bg__Middle__Pivot;
	public GameObject bg__Middle__Horizontal__Obj;
	public UISprite   bg__Middle__Horizontal__Sprite;
	public UISprite   bg__Middle__Vertical__Sprite;
	public GameObject bg__Middle__Bottom__Obj;
	public UISprite   bg__Middle__Bottom__Sprite;
	
	/// <summary>
	/// bg__Sprites is its own inspector-filled array and is not built here from the individual bg
	/// sprite fields.
	/// </summary>
	public UISprite[] bg__Sprites;
}
