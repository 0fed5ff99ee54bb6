// What the scene builder cannot read off the code, for one scene (Unity keeps it in the scene file).
// Keys are "Type.field", Type being the short name of the class that holds the field (for a nested
// class, its own name, e.g. "_Key.objs"). Types are named by string, as src is built apart.
using System.Collections.Generic;

public class Scene_Table
{
    /// <summary>The scene's root component type, e.g. "Title" or "Manager".</summary>
    public string root;
    /// <summary>Length of a GameObject[], component[] or [Serializable] class array; unlisted arrays are empty.</summary>
    public Dictionary<string, int> lengths = new Dictionary<string, int>();
    /// <summary>The component type a GameObject field's object carries, e.g. "Title.star_Prefab" -> "Title_Star".
    /// A field whose name contains "prefab" is a prefab (an asset, outside the scene).</summary>
    public Dictionary<string, string> carries = new Dictionary<string, string>();
    /// <summary>A component field that sits on the object of another GameObject field of the same class,
    /// where the names do not tell (x_Sprite goes on x_Obj, x_Sprite_Obj or x by itself).</summary>
    public Dictionary<string, string> same_Object = new Dictionary<string, string>();
    /// <summary>A field whose object sits under another GameObject field's object, where the names do not
    /// tell (x_y_Obj goes under x_y_Pivot, x_y_Root, x_Pivot or x_Root by itself); "x[i]" names an element of x, "x[]" puts element i under element i of x,
    /// "Type.x" or "Type.x[i]" a field of the scene's component of that type (one filled before this one).</summary>
    public Dictionary<string, string> parents = new Dictionary<string, string>();
    /// <summary>Game component fields that each get a component of their own, on a child named after the field, where the
    /// scene holds several of that type (others get the scene's one).</summary>
    public HashSet<string> own = new HashSet<string>();
    /// <summary>GameObject fields that get a BoxCollider (fields named "button..." get one by themselves).</summary>
    public HashSet<string> colliders = new HashSet<string>();
    /// <summary>Fields whose objects are world objects, not UI: not tagged "UI" (everything else is).</summary>
    public HashSet<string> world = new HashSet<string>();
    /// <summary>The local position a GameObject field's object (or "x[i]", an element of a GameObject[] field x) is placed at in the scene file (others sit at 0,0,0).</summary>
    public Dictionary<string, UnityEngine.Vector3> positions = new Dictionary<string, UnityEngine.Vector3>();
    /// <summary>Field path (from the root) of the camera that taps aim through; default: the first camera.</summary>
    public string tap_Camera;
    /// <summary>The screen point of a world position in the scene's own units (a tap target "@x,y"), from
    /// the scene's root; the game keeps its world camera's mapping in its code, not in the camera.</summary>
    public System.Func<UnityEngine.Component, UnityEngine.Vector2, UnityEngine.Vector2> world_Point;
}

// The scenes, by the name that Global.Application_Load_Level passes to UnityEngine.Host.Load_Level.
// The game's own tables go in another file, as: static partial void Register(Dictionary<string, Scene_Table> scenes) { ... }
public static partial class Scene_Tables
{
    public static string first = "title";
    public static Dictionary<string, Scene_Table> scenes = new Dictionary<string, Scene_Table>();
    static bool registered;

    static partial void Register(Dictionary<string, Scene_Table> scenes);
    static void Ensure()
    {
        if (!registered) { registered = true; Register(scenes); }
    }

    /// <summary>The scene the game starts with (Register may change it).</summary>
    public static string First { get { Ensure(); return first; } }

    public static Scene_Table Get(string name)
    {
        Ensure();
        Scene_Table table;
        return scenes.TryGetValue(name, out table) ? table : null;
    }
}
