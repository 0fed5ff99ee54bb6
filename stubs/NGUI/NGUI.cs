// Stand-in for the NGUI asset (the game's 2D UI): the widgets that src uses, as plain property bags.
// Only the members that the game calls; nothing is drawn. The host's screen printer reads the
// active UILabels' text and UISprites' spriteName from here.
using UnityEngine;

/// <summary>Base of every NGUI rectangle; here it carries only the alpha.</summary>
public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

/// <summary>A drawn rectangle: size, depth, pivot and colour. Its alpha is its colour's alpha.</summary>
public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public Pivot pivot { get; set; } = Pivot.Center;
    public Color color { get; set; } = Color.white;
    public int width { get; set; }
    public int height { get; set; }
    public int depth { get; set; }
    public Texture mainTexture { get; set; }

    public override float alpha
    {
        get { return color.a; }
        set { Color c = color; c.a = value; color = c; }
    }
}

/// <summary>What sprites and textures share: how the image is laid out and filled.</summary>
public class UIBasicSprite : UIWidget
{
    public enum Type
    {
        Simple,
        Filled,
    }

    public enum Flip
    {
        Nothing,
    }

    public enum FillDirection
    {
        Horizontal,
        Vertical,
    }

    public Type type { get; set; } = Type.Simple;
    public Flip flip { get; set; } = Flip.Nothing;
    public FillDirection fillDirection { get; set; } = FillDirection.Horizontal;
    public float fillAmount { get; set; } = 1f;
    public bool invert { get; set; }
}

/// <summary>A sprite out of an atlas, named by its sprite name.</summary>
public class UISprite : UIBasicSprite
{
    public string spriteName { get; set; }
    public UIAtlas atlas { get; set; }
}

/// <summary>A widget showing a whole texture (mainTexture, from UIWidget).</summary>
public class UITexture : UIBasicSprite
{
}

/// <summary>A line of text with its alignment, size and outline effect.</summary>
public class UILabel : UIWidget
{
    public enum Effect
    {
        None,
        Outline8,
    }

    public string text { get; set; } = string.Empty;
    public NGUIText.Alignment alignment { get; set; } = NGUIText.Alignment.Left;
    public Effect effectStyle { get; set; } = Effect.None;
    public Color effectColor { get; set; } = Color.black;
    public Vector2 effectDistance { get; set; } = Vector2.one;
    public int fontSize { get; set; }
}

/// <summary>A sprite sheet; the art is not here, so it is known by its name only.</summary>
public class UIAtlas : MonoBehaviour
{
}

/// <summary>The root of a UI hierarchy. Like NGUI's, it scales itself to 2 / its height (a fixed height:
/// manualHeight), so that the widgets under it, placed in UI pixels, fill the height of a camera of
/// orthographic size 1 (-1..1 up the screen).</summary>
public class UIRoot : MonoBehaviour
{
    public enum Scaling { Constrained }
    public Scaling scalingStyle;
    public int manualHeight = 720;

    void Start() { Update(); }
    void Update()
    {
        float size = 2f / manualHeight;
        transform.localScale = new Vector3(size, size, size);
    }
}

public static class NGUIText
{
    public enum Alignment
    {
        Left,
        Right,
        Justified,
    }
}
