/*
 * Holds inspector references for one rain background object.
 */
using UnityEngine;

public class Background__Weather__Rain : MonoBehaviour {
	public GameObject root;
	public GameObject obj;
	public UISprite sprite;
}
