using UnityEngine;

/// <summary>
/// Camera values read outside Camera__Manager. _Default is the default camera
/// (Camera__Manager._id._default); standard is its zoom state at start, the one that
/// Camera__Manager.Init__Camera sets (state 1, _size._2, orthographic size 1).
/// </summary>
public class _Camera : MonoBehaviour
{
    public class _Default
    {
        public static readonly int standard = 1;
    }
}
