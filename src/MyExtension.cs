using UnityEngine;

/// <summary>
/// Small value helpers, called both as MyExtension.X(value) and as value.X(): halves, signs,
/// frame time, tile-to-pixel sizes, ranges, and the local transform values of a GameObject.
/// </summary>
public static class MyExtension
{
    // Half, Opposite

    public static float Half(this float Value)
    {
        return Value / 2f;
    }
    public static float Half(this int Value)
    {
        return Value / 2f;
    }
    public static Vector2 Half(this Vector2 Value)
    {
        return Value / 2f;
    }
    public static float Opposite(this float Value)
    {
        return -Value;
    }
    public static int Opposite(this int Value)
    {
        return -Value;
    }

    // TiMe: a speed per second scaled to this frame

    public static float TiMe(this float Value)
    {
        return Value * Time.deltaTime;
    }
    public static Vector2 TiMe(this Vector2 Value)
    {
        return Value * Time.deltaTime;
    }

    // TPS: tiles to pixels (world units), one tile being _Tile.pixel_Size

    public static float TPS(this float Tiles)
    {
        return Tiles * _Tile.pixel_Size;
    }
    public static int TPS(this int Tiles)
    {
        return Tiles * _Tile.pixel_Size;
    }
    public static Vector2 TPS(this Vector2 Tiles)
    {
        return Tiles * _Tile.pixel_Size;
    }

    // Ranges: Inside and Outside leave the ends out, Inside_Equal and Outside_Equal take them in.

    public static bool Inside(this int Value, int Min, int Max)
    {
        return Value > Min && Value < Max;
    }
    public static bool Inside(this float Value, float Min, float Max)
    {
        return Value > Min && Value < Max;
    }
    public static bool Inside_Equal(this int Value, int Min, int Max)
    {
        return Value >= Min && Value <= Max;
    }
    public static bool Inside_Equal(this float Value, float Min, float Max)
    {
        return Value >= Min && Value <= Max;
    }
    public static bool Outside(this int Value, int Min, int Max)
    {
        return Value < Min || Value > Max;
    }
    public static bool Outside(this float Value, float Min, float Max)
    {
        return Value < Min || Value > Max;
    }
    public static bool Outside_Equal(this int Value, int Min, int Max)
    {
        return Value <= Min || Value >= Max;
    }
    public static bool Outside_Equal(this float Value, float Min, float Max)
    {
        return Value <= Min || Value >= Max;
    }

    /// <summary>
    /// A valid index into an array of Length items: 0 to Length - 1.
    /// </summary>
    public static bool Inside_Id_Length(this int Id, int Length)
    {
        return Id >= 0 && Id < Length;
    }

    /// <summary>
    /// A volume setting counts the setting slider's 10 steps; the audio source takes 0..1.
    /// </summary>
    public static float Vol(this int Volume)
    {
        return Volume / 10f;
    }

    /// <summary>
    /// The value with thousands separators, e.g. 12345 gives "12,345".
    /// </summary>
    public static string Value_Separate(this int Value)
    {
        return Value.ToString("#,0", System.Globalization.CultureInfo.InvariantCulture);
    }

    public static bool Term_Timer_Step_Loop(ref int Step, int Step_Min, int Step_Max, ref float Timer, float Time, bool Is_Loop = true)
    {
        return MyBehaviour.Term_Timer_Step_Loop(ref Step, Step_Min, Step_Max, ref Timer, Time, Is_Loop);
    }

    // Local position, scale and angles of a GameObject

    public static Vector3 Pos(this GameObject Object)
    {
        return Object.transform.localPosition;
    }
    public static Vector2 PosXY(this GameObject Object)
    {
        return Object.transform.localPosition;
    }
    public static float PosX(this GameObject Object)
    {
        return Object.transform.localPosition.x;
    }
    public static float PosY(this GameObject Object)
    {
        return Object.transform.localPosition.y;
    }
    public static float PosZ(this GameObject Object)
    {
        return Object.transform.localPosition.z;
    }
    public static float ScaleX(this GameObject Object)
    {
        return Object.transform.localScale.x;
    }
    public static float ScaleY(this GameObject Object)
    {
        return Object.transform.localScale.y;
    }
    public static float ScaleZ(this GameObject Object)
    {
        return Object.transform.localScale.z;
    }
    public static float AngleX(this GameObject Object)
    {
        return Object.transform.localEulerAngles.x;
    }
    public static float AngleY(this GameObject Object)
    {
        return Object.transform.localEulerAngles.y;
    }
    public static float AngleZ(this GameObject Object)
    {
        return Object.transform.localEulerAngles.z;
    }
}
