using UnityEngine;

/// <summary>
/// The webcam background (mag.bg.camera): the picture of the device's camera shown behind the
/// world instead of the background, switched on and off in the window's camera tab. Where the
/// device has no camera it cannot be switched on, and the window shows it off.
/// </summary>
public class Background__Camera : MyBehaviour
{
	public Manager mag;

	public UITexture texture;

	public __Camera _camera = new __Camera();
	public _Direction _direction = new _Direction();

	public void Init()
	{
		Init__Direction();

		False(ref _camera.active);
		Active(texture.gameObject, _camera.active);
	}
	/// <summary>
	/// The direction ids are the indexes of the window's two choice buttons.
	/// </summary>
	void Init__Direction()
	{
		int n = -1;

		Order(ref n, ref _direction.back);
		Order(ref n, ref _direction.front);
	}

	#region Device
	/// <summary>
	/// Counts the device's cameras; the webcam background closes if none is left.
	/// </summary>
	public void Init__Device__Check()
	{
		Set(ref _camera.device_Number, WebCamTexture.devices.Length);

		if (_camera.device_Number == 0)
		{
			Check__Camera__Close();
		}
	}
	/// <summary>
	/// The front or back camera can be chosen while the webcam background is on and the device
	/// has more than one camera.
	/// </summary>
	public bool Term__Choice__WebCam()
	{
		if (_camera.active && _camera.device_Number > 1)
		{
			return true;
		}

		return false;
	}
	/// <summary>
	/// The device's camera facing the chosen direction, or its first camera.
	/// </summary>
	string Device__Name()
	{
		WebCamDevice[] devices = WebCamTexture.devices;

		for (int i = 0; i < devices.Length; i++)
		{
			if (devices[i].isFrontFacing == (Global.background.camera.direction == _direction.front))
			{
				return devices[i].name;
			}
		}

		return devices[0].name;
	}
	#endregion

	#region Input
	public void Input__Toggle()
	{
		Init__Device__Check();

		if (_camera.active)
		{
			Close();
		}
		else if (_camera.device_Number > 0)
		{
			Open();
		}

		mag.ui.gameplay.window.Camera_Refresh_Toggle();
		mag.ui.gameplay.window.Camera_Refresh_Choice();

		mag.sound.Tap();
	}
	public void Input__Choice(int Direction)
	{
		if (Term__Choice__WebCam() && Global.background.camera.direction != Direction)
		{
			Set(ref Global.background.camera.direction, Direction);

			Close();
			Open();

			mag.ui.gameplay.window.Camera_Refresh_Choice();
		}

		mag.sound.Tap();
	}
	#endregion

	#region Open, Close
	void Open()
	{
		WebCamTexture webCam = new WebCamTexture(Device__Name());
		texture.mainTexture = webCam;
		webCam.Play();

		True(ref _camera.active);
		Active(texture.gameObject, _camera.active);
		Active(mag.bg.background.sprite.gameObject, false);

		Texture__Zoom();
	}
	void Close()
	{
		WebCamTexture webCam = texture.mainTexture as WebCamTexture;

		if (webCam != null)
		{
			webCam.Stop();
		}

		False(ref _camera.active);
		Active(texture.gameObject, _camera.active);
		Active(mag.bg.background.sprite.gameObject, true);
	}
	/// <summary>
	/// Closes the webcam background if it is on, as the world is left for a menu or another
	/// world.
	/// </summary>
	public void Check__Camera__Close()
	{
		if (_camera.active)
		{
			Close();
		}
	}
	/// <summary>
	/// The picture fills the view at every zoom.
	/// </summary>
	public void Texture__Zoom()
	{
		if (_camera.active)
		{
			ScaleSet(texture.gameObject, mag.camera.cameras[mag.camera._id._default].orthographicSize);
		}
	}
	#endregion

	public class __Camera
	{
		public bool active;
		public int device_Number;
	}
	public class _Direction
	{
		public int back;
		public int front;
	}
}
