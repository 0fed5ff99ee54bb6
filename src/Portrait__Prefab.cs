/*
 * Holds references to a portrait's head image, its head root object and its background sprite.
 */
using UnityEngine;

public class Portrait__Prefab : MonoBehaviour
{
	public Player__Image__Head head;
	public GameObject head__Root;
	public UISprite bg__Sprite;
}
