/*
 * Holds the inspector references for one ice cube clone: its root, collider objects, pivot and
 * sprite, which the trap screen uses.
 */
using UnityEngine;

public class UI__Gameplay__Penguin_Trap__Ice_Cube__Prefab : MonoBehaviour
{
    public GameObject               root                    = null;
    public GameObject[]             colliders               = null;
    public GameObject               pivot                   = null;
    public UISprite                 sprite                  = null;
}
