using UnityEngine;

/// <summary>
/// Everything behind the world (mag.bg): the period's colours, the weather, the far background
/// and the webcam background.
/// </summary>
public class Background__Manager : MyBehaviour
{
	public Manager mag;

	public Background__Period period;
	public Background__Weather weather;
	public Background__Bg background;
	public Background__Camera camera;

	/// <summary>
	/// Numbers the ids and readies the parts; runs after the camera's Init__First, before the
	/// world is loaded.
	/// </summary>
	public void Init__First()
	{
		period.Init__First();
		weather.Init();
		background.Init();
		camera.Init();
	}

	/// <summary>
	/// Draws the loaded world's background, period and weather (their ids set by the load) and
	/// starts the background noise; runs once the world is loaded.
	/// </summary>
	public void Init__Second()
	{
		period.Init__Second();
		weather.Refresh();
		background.Refresh();

		mag.sound.Background__Refresh();
	}

	public void _Update()
	{
		period._Update();
		weather._Update();
	}

	/// <summary>
	/// Silences the background as the world is left.
	/// </summary>
	public void Sound__Disable()
	{
		mag.sound.Background__Stop();
	}
}
