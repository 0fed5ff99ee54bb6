/*
 * Builds the game's named colours once, when _Palette is first used: fixed colours, a grey ladder,
 * and for each hue family one or more ladders of 25 shades. Tones builds three Shades ladders from
 * two hues and a saturation factor. Shades fills every quarter level from 0 to 6 through Shade,
 * which turns a level into a saturation and a brightness. Hsv then turns hue, saturation and
 * brightness into an RGB Color. Everything sits in public static fields, so every user reads the
 * same objects.
 */
using UnityEngine;

/// <summary>
/// The game's named colours. A colour family has shades from _0 (palest) to _6 (deepest) in
/// quarter steps (_1_5 is shade 1.5); families with two tones have a and b. Greys are named by
/// their brightness in percent (_85 is 85% white).
/// </summary>
public class _Palette
{
    public static Color white = new Color(1f, 1f, 1f), black = new Color(0f, 0f, 0f);
    public static Color red = new Color(1f, 0f, 0f), yellow = new Color(1f, 0.92f, 0.016f);
    public static Color skin = new Color(1f, 0.85f, 0.72f);

    /// <summary>
    /// Shades take a hue in degrees on the HSV wheel (0 red, 120 green, 240 blue) and a saturation
    /// factor; these three families have a single tone.
    /// </summary>
    public static Grey _grey = new Grey();
    public static Shades _red = new Shades(0f, 1f), _yellow = new Shades(52f, 1f), _greenblue = new Shades(170f, 1f);
    /// <summary>
    /// Tones take hue a, hue b and a saturation factor; _brown's factor of 0.55 makes each of its
    /// shades less saturated than a factor-1 family at the same level.
    /// </summary>
    public static Tones _orange = new Tones(28f, 34f, 1f), _brown = new Tones(24f, 30f, 0.55f), _green = new Tones(125f, 95f, 1f);
    public static Tones _blue = new Tones(215f, 200f, 1f), _purple = new Tones(275f, 260f, 1f), _pink = new Tones(335f, 350f, 1f);

    public class Grey
    {
        /// <summary>
        /// Each grey has equal red, green and blue at its percent; the three-value Color
        /// constructor leaves alpha at 1.
        /// </summary>
        public Color _5, _10, _15, _20, _25, _30, _35, _40, _45, _50, _52_5, _55, _60, _65, _70, _75, _80, _85, _90, _95;

        public Grey()
        {
            _5 = new Color(0.05f, 0.05f, 0.05f);
            _10 = new Color(0.1f, 0.1f, 0.1f);
            _15 = new Color(0.15f, 0.15f, 0.15f);
            _20 = new Color(0.2f, 0.2f, 0.2f);
            _25 = new Color(0.25f, 0.25f, 0.25f);
            _30 = new Color(0.3f, 0.3f, 0.3f);
            _35 = new Color(0.35f, 0.35f, 0.35f);
            _40 = new Color(0.4f, 0.4f, 0.4f);
            _45 = new Color(0.45f, 0.45f, 0.45f);
            _50 = new Color(0.5f, 0.5f, 0.5f);
            _52_5 = new Color(0.525f, 0.525f, 0.525f);
            _55 = new Color(0.55f, 0.55f, 0.55f);
            _60 = new Color(0.6f, 0.6f, 0.6f);
            _65 = new Color(0.65f, 0.65f, 0.65f);
            _70 = new Color(0.7f, 0.7f, 0.7f);
            _75 = new Color(0.75f, 0.75f, 0.75f);
            _80 = new Color(0.8f, 0.8f, 0.8f);
            _85 = new Color(0.85f, 0.85f, 0.85f);
            _90 = new Color(0.9f, 0.9f, 0.9f);
            _95 = new Color(0.95f, 0.95f, 0.95f);
        }
    }

    /// <summary>
    /// Two tones of a hue (a, b), its pale tint (light), and the tint's own pale shades (_light).
    /// </summary>
    public class Tones
    {
        public Shades a, b, _light;
        public Color light;

        public Tones(float Hue_A, float Hue_B, float Saturation)
        {
            a = new Shades(Hue_A, Saturation);
            b = new Shades(Hue_B, Saturation);
            // _light uses hue a at half the factor, so with factor 1 its level-6 shade has
            // saturation 0.525 instead of 1.
            _light = new Shades(Hue_A, Saturation * 0.5f);
            // light is a copy of a's shade 0.5, not a _light shade; Color is a struct, so a later
            // change to a._0_5 does not reach it.
            light = a._0_5;
        }
    }

    public class Shades
    {
        /// <summary>
        /// Levels 0 to 6 in quarter steps make 25 colours; each field name holds its level, with _
        /// standing for the point.
        /// </summary>
        public Color _0, _0_25, _0_5, _0_75, _1, _1_25, _1_5, _1_75, _2, _2_25, _2_5, _2_75, _3, _3_25, _3_5, _3_75, _4, _4_25, _4_5, _4_75, _5, _5_25, _5_5, _5_75, _6;

        /// <summary>
        /// Each quarter shade darkens the hue a little and makes it more saturated.
        /// </summary>
        public Shades(float Hue, float Saturation)
        {
            _0 = Shade(Hue, Saturation, 0f);
            _0_25 = Shade(Hue, Saturation, 0.25f);
            _0_5 = Shade(Hue, Saturation, 0.5f);
            _0_75 = Shade(Hue, Saturation, 0.75f);
            _1 = Shade(Hue, Saturation, 1f);
            _1_25 = Shade(Hue, Saturation, 1.25f);
            _1_5 = Shade(Hue, Saturation, 1.5f);
            _1_75 = Shade(Hue, Saturation, 1.75f);
            _2 = Shade(Hue, Saturation, 2f);
            _2_25 = Shade(Hue, Saturation, 2.25f);
            _2_5 = Shade(Hue, Saturation, 2.5f);
            _2_75 = Shade(Hue, Saturation, 2.75f);
            _3 = Shade(Hue, Saturation, 3f);
            _3_25 = Shade(Hue, Saturation, 3.25f);
            _3_5 = Shade(Hue, Saturation, 3.5f);
            _3_75 = Shade(Hue, Saturation, 3.75f);
            _4 = Shade(Hue, Saturation, 4f);
            _4_25 = Shade(Hue, Saturation, 4.25f);
            _4_5 = Shade(Hue, Saturation, 4.5f);
            _4_75 = Shade(Hue, Saturation, 4.75f);
            _5 = Shade(Hue, Saturation, 5f);
            _5_25 = Shade(Hue, Saturation, 5.25f);
            _5_5 = Shade(Hue, Saturation, 5.5f);
            _5_75 = Shade(Hue, Saturation, 5.75f);
            _6 = Shade(Hue, Saturation, 6f);
        }
    }

    static Color Shade(float Hue, float Saturation, float Level)
    {
        // Saturation rises by 0.15 per level from 0.15 at level 0. With factor 1, level 2 gives
        // 0.45 and level 6 gives 1.05, which is clamped to 1 below.
        float s = (0.15f + Level * 0.15f) * Saturation;
        // Brightness drops by 0.12 per level, from 1 at level 0 to 0.28 at level 6; the clamp at 0
        // only matters past level 8.33, which Shades never asks for.
        float v = 1f - Level * 0.12f;
        return Hsv(Hue, s > 1f ? 1f : s, v < 0f ? 0f : v);
    }

    static Color Hsv(float Hue, float S, float V)
    {
        // h is the position on the wheel in sixths, 0 to 6; i picks the sector and f is how far
        // into it. Example: hue 215 gives h 3.58, i 3 and f 0.58, so the result is (p, q, V).
        float h = (Hue % 360f) / 60f;
        int i = (int)h;
        float f = h - i;
        // p is the lowest channel, q the one falling through the sector and t the one rising.
        // Example: _red._0 (hue 0, S 0.15, V 1) gives p 0.85 and t 0.85, so sector 0 returns (1,
        // 0.85, 0.85).
        float p = V * (1f - S), q = V * (1f - S * f), t = V * (1f - S * (1f - f));
        if (i == 0) return new Color(V, t, p);
        if (i == 1) return new Color(q, V, p);
        if (i == 2) return new Color(p, V, t);
        if (i == 3) return new Color(p, q, V);
        if (i == 4) return new Color(t, p, V);
        // Sector 5 covers hues 300 up to 360; a hue of exactly 360 wraps to 0 through the % above.
        return new Color(V, p, q);
    }
}
