using UnityEngine;

/// <summary>
/// The screen in UI pixels. The device screen is divided by the largest whole scale that keeps at
/// least _height.standard pixels of height, so the pixel art stays sharp; width and height are
/// the screen that the UI roots and the cameras then show (orthographic size 1).
/// </summary>
public class _Screen
{
    public static int width, height;
    /// <summary>
    /// width / height.
    /// </summary>
    public static float ratio;
    public static int scale = 1;

    public static _Height_ _height = new _Height_();
    public class _Height_
    {
        /// <summary>
        /// The height the layouts are made for, and the height at which nothing more is gained.
        /// </summary>
        public float standard = 320, max = 400;
    }

    public static _Ratio _ratio = new _Ratio();
    public class _Ratio
    {
        /// <summary>
        /// Screens wider than 16:9.
        /// </summary>
        public float boundary = 16f / 9f;
    }

    /// <summary>
    /// Where anchored UI sits: the edges of the screen.
    /// </summary>
    public static _Anchor _anchor = new _Anchor();
    public class _Anchor
    {
        public float height, height_Half, width_Half;
    }

    public static void Init()
    {
        scale = Mathf.FloorToInt(Screen.height / _height.standard);
        if (scale < 1) scale = 1;
        width = Screen.width / scale;
        height = Screen.height / scale;
        ratio = (float)width / height;

        _anchor.height = height;
        _anchor.height_Half = MyExtension.Half(height);
        _anchor.width_Half = MyExtension.Half(width);
    }

    /// <summary>
    /// Makes the root show the screen at its UI size: one UI pixel is scale device pixels.
    /// </summary>
    public static void Root_Fit(UIRoot Root)
    {
        Root.scalingStyle = UIRoot.Scaling.Constrained;
        Root.manualHeight = height;
    }

    public static void Width_Get(ref int Width)
    {
        Width = width;
    }

    public static void Height_Get(ref int Height)
    {
        Height = height;
    }
}
