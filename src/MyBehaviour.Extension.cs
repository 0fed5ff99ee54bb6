using UnityEngine;

/// <summary>
/// The helpers that classes derived from MyBehaviour call by their bare names: the MyExtension
/// helpers, and the named constants. As members they are found before any type of the same name
/// (System.Half) that a using brings in.
/// </summary>
public partial class MyBehaviour
{
    // The value forms of PosAddX/PosAddY and a square Set, as the effect types call them on positions and sizes.
    public static void PosAddX(ref Vector2 Pos, float Pos_X) { Pos.x += Pos_X; }
    public static void PosAddY(ref Vector2 Pos, float Pos_Y) { Pos.y += Pos_Y; }
    public static void Set(ref Vector2 A, float B) { Set(ref A, new Vector2(B, B)); }

    public const int zero = 0, one = 1, ten = 10;
    public const float zero_Float = 0f;
    public static readonly Vector2 zero_Vector_2 = Vector2.zero;

    /// <summary>
    /// World units per pixel of art: the world is measured in pixels (a tile is _Tile.pixel_Size).
    /// </summary>
    public static class Pixel
    {
        public const float value = 1f;
    }

    public static float Half(float Value) { return MyExtension.Half(Value); }
    public static float Half(int Value) { return MyExtension.Half(Value); }
    public static Vector2 Half(Vector2 Value) { return MyExtension.Half(Value); }
    public static float Opposite(float Value) { return MyExtension.Opposite(Value); }
    public static int Opposite(int Value) { return MyExtension.Opposite(Value); }
    public static float TiMe(float Value) { return MyExtension.TiMe(Value); }
    public static Vector2 TiMe(Vector2 Value) { return MyExtension.TiMe(Value); }
    public static float TPS(float Tiles) { return MyExtension.TPS(Tiles); }
    public static int TPS(int Tiles) { return MyExtension.TPS(Tiles); }
    public static Vector2 TPS(Vector2 Tiles) { return MyExtension.TPS(Tiles); }
    public static bool Inside(int Value, int Min, int Max) { return MyExtension.Inside(Value, Min, Max); }
    public static bool Inside(float Value, float Min, float Max) { return MyExtension.Inside(Value, Min, Max); }
    public static bool Inside_Equal(int Value, int Min, int Max) { return MyExtension.Inside_Equal(Value, Min, Max); }
    public static bool Inside_Equal(float Value, float Min, float Max) { return MyExtension.Inside_Equal(Value, Min, Max); }
    public static bool Outside(int Value, int Min, int Max) { return MyExtension.Outside(Value, Min, Max); }
    public static bool Outside(float Value, float Min, float Max) { return MyExtension.Outside(Value, Min, Max); }
    public static Vector2 PosXY(GameObject Object) { return MyExtension.PosXY(Object); }
    public static float PosX(GameObject Object) { return MyExtension.PosX(Object); }
    public static float PosY(GameObject Object) { return MyExtension.PosY(Object); }
    public static float ScaleX(GameObject Object) { return MyExtension.ScaleX(Object); }
    public static float ScaleY(GameObject Object) { return MyExtension.ScaleY(Object); }
    public static float AngleZ(GameObject Object) { return MyExtension.AngleZ(Object); }

    /// <summary>
    /// A position held in a Vector2 (as in physics), set like a GameObject's.
    /// </summary>
    public static void PosSet(ref Vector2 Position, float Pos_X, float Pos_Y)
    {
        Position.x = Pos_X;
        Position.y = Pos_Y;
    }
    public static void PosSetX(ref Vector2 Position, float Pos_X)
    {
        Position.x = Pos_X;
    }
    public static void PosSetY(ref Vector2 Position, float Pos_Y)
    {
        Position.y = Pos_Y;
    }

    public static void Active__False(GameObject Object)
    {
        Active(Object, false);
    }

    /// <summary>
    /// A viewport point (0..1 across the screen) as a position from the camera's centre, in the
    /// units of the UI root that the camera shows: one UI pixel, times the camera's zoom.
    /// </summary>
    public static void Screen_To_Local(Camera Camera, Vector3 Viewport, ref Vector2 Local_Position)
    {
        Local_Position.x = (Viewport.x - 0.5f) * _Screen.width * Camera.orthographicSize;
        Local_Position.y = (Viewport.y - 0.5f) * _Screen.height * Camera.orthographicSize;
    }
}
