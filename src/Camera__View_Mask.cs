using UnityEngine;

/// <summary>
/// The view mask (mag.camera.view_Mask): a frame over the edge of the view, shown when the
/// graphic setting asks for it, and scaled with the camera's zoom so it keeps to the screen's
/// edge.
/// </summary>
public class Camera__View_Mask : MyBehaviour
{
	public Manager mag;

	public GameObject pivot;
	public UISprite pivot_Sprite;

	public void Init()
	{
		// The mask is the size of the screen at zoom 1.
		pivot_Sprite.width = _Screen.width;
		pivot_Sprite.height = _Screen.height;

		Pivot__Scale__Refresh();
		Enable();
	}

	public void Pivot__Scale__Refresh()
	{
		ScaleSet(pivot, mag.camera.cameras[mag.camera._id._default].orthographicSize);
	}

	/// <summary>
	/// Shows the mask or hides it, as Global.setting.graphic.is_Mask says.
	/// </summary>
	public void Enable()
	{
		Active(pivot, Global.setting.graphic.is_Mask);
	}
}
