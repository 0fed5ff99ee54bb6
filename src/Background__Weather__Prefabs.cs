/*
 * Holds inspector references for a set of weather background objects.
 */
using UnityEngine;

public class Background__Weather__Prefabs : MonoBehaviour {
	public GameObject root;
	public GameObject[] pivots;
	public GameObject[] objs;
	public UISprite[] sprites;
}
