/*
 * Holds inspector-set references to a face preview: the upper and lower head it sits on, then for
 * each eye an eyeball, socket and extra layer, each given as root, pivot and object above its
 * sprite. It also holds arrays for eye parts, brows and face extras, and single nose, beard and
 * mouth parts, and contains no logic of its own.
 */
using UnityEngine;

/// <summary>
/// A face in a dressing slot: the head it sits on and the face parts, each with its roots, as
/// Character__Sprite__Part draws them.
/// </summary>
public class UI_Dressing_Slot_Face : MyBehaviour
{
	public UISprite head_Upper_Sprite, head_Lower_Sprite;

	/// <summary>
	/// The right and left eyes repeat the same three parts in the same root, pivot, object and
	/// sprite order.
	/// </summary>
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
	public GameObject nose_Pivot, nose_Obj;
	public UISprite nose_Sprite;
	public GameObject[] face_Plus_Roots, face_Plus_Objs;
	public UISprite[] face_Plus_Sprites;
	public GameObject beard_Root, beard_Obj;
	public UISprite beard_Sprite;
	public GameObject mouth_Root, mouth_Obj;
	public UISprite mouth_Sprite;
}
