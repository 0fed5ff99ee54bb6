/*
 * Unity component that only stores three object references, assignable in the Inspector, with no
 * logic.
 */
using UnityEngine;

public class Tile__Effect : MonoBehaviour
{
    public GameObject root;
    public GameObject obj;
    public UISprite sprite;
}
