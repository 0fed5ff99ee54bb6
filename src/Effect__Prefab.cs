/*
 * Pairs a GameObject reference with a UISprite reference and holds no logic.
 */
using UnityEngine;

public class Effect__Prefab : MonoBehaviour {
	public GameObject _object;
	public UISprite sprite;
}
