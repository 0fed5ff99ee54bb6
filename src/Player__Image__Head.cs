using UnityEngine;

/// <summary>
/// The head of a Player__Image (and of a portrait): head, hair and hat sprites, the face parts
/// with their roots, and the hat's light (trilinear). Character__Sprite__Part fills it.
/// </summary>
public class Player__Image__Head : MonoBehaviour
{
	public GameObject head_Angle, head_Upper_Root, hair_Pivot, hat_Pivot;
	public UISprite head_Upper_Sprite, head_Lower_Sprite;

	public UISprite[] hair_Upper_Back_Sprites, hair_Upper_Front_Sprites, hair_Lower_Back_Sprites, hair_Lower_Front_Sprites;
	/// <summary>
	/// The hair behind the head: its depth follows the state (front for side poses, middle for
	/// back poses).
	/// </summary>
	public UISprite[] hair_Back_Sprites;
	public UISprite[] hat_Upper_Sprites, hat_Lower_Sprites;

	public GameObject face_Upper_Root, face_Lower_Root;

	public GameObject eyeball_Right_Root, eyeball_Right_Pivot, eyeball_Right_Obj;
	public UISprite eyeball_Right_Sprite;
	public GameObject eye_Socket_Right_Root, eye_Socket_Right_Pivot, eye_Socket_Right_Obj;
	public UISprite eye_Socket_Right_Sprite;
	public GameObject eyes_Plus_Right_Root, eyes_Plus_Right_Pivot, eyes_Plus_Right_Obj;
	public UISprite eyes_Plus_Right_Sprite;
	public GameObject eyeball_Left_Root, eyeball_Left_Pivot, eyeball_Left_Obj;
	public UISprite eyeball_Left_Sprite;
	public GameObject eye_Socket_Left_Root, eye_Socket_Left_Pivot, eye_Socket_Left_Obj;
	public UISprite eye_Socket_Left_Sprite;
	public GameObject eyes_Plus_Left_Root, eyes_Plus_Left_Pivot, eyes_Plus_Left_Obj;
	public UISprite eyes_Plus_Left_Sprite;

	public GameObject[] eyes_Parts_Pivots, eyes_Parts_Objs;
	public UISprite[] eyes_Parts_Sprites;
	public GameObject[] brow_Roots, brow_Objs;
	public UISprite[] brow_Sprites;
	public GameObject nose_Pivot, nose_Obj, nose_Plus_Obj;
	public UISprite nose_Sprite;
	public GameObject[] face_Plus_Roots, face_Plus_Objs;
	public UISprite[] face_Plus_Sprites;
	public GameObject beard_Root, beard_Obj;
	public UISprite beard_Sprite;
	public GameObject mouth_Root, mouth_Obj;
	public UISprite mouth_Sprite;
	public UISprite nose_Plus_Sprite;

	public GameObject hat_Trilinear_Root, hat_Trilinear_Obj;
	public UISprite hat_Trilinear_Sprite;
}
