// Builds a scene in code, as Unity would load it from the scene file: the root component on a
// GameObject, and by reflection the references that the inspector would hold. A field typed as a
// game component gets the one of its scene (or of its prefab), made on first meeting as a child
// named after the field; any other component or GameObject field gets a new child of its own;
// [Serializable] classes in them are walked too. Object pairs and parents follow the fields' names
// (x_Sprite sits on x_Obj; x_Obj sits under x_Pivot or x_Root; the same with "__"), the rest comes from the Scene_Table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Scene_Builder
{
    class Scope
    {
        public Dictionary<Type, Component> own = new Dictionary<Type, Component>();
        public Scope parent;
        public Component Find(Type t)
        {
            Component c;
            if (own.TryGetValue(t, out c)) return c;
            return parent == null ? null : parent.Find(t);
        }
    }

    readonly Scene_Table table;
    readonly Assembly game;
    readonly Queue<Action> work = new Queue<Action>(), prefabs = new Queue<Action>();
    int collider_Count;
    readonly HashSet<GameObject> assets = new HashSet<GameObject>();
    const BindingFlags instance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

    public Component root;

    public Scene_Builder(Scene_Table table)
    {
        this.table = table;
        game = Game_Type(table.root).Assembly;
    }

    public static Type Game_Type(string name)
    {
        Type t = Type.GetType(name + ", Program") ?? Type.GetType(name + ", NGUI") ?? Type.GetType("UnityEngine." + name + ", UnityEngine");
        if (t == null) throw new ArgumentException("no type " + name + " in the game");
        return t;
    }

    public Component Build()
    {
        Type t = Game_Type(table.root);
        GameObject g = new GameObject(t.Name);
        g.tag = "UI";
        root = g.AddComponent(t);
        Scope scene = new Scope();
        scene.own[t] = root;
        Fill(root, g, scene, true);
        while (work.Count > 0 || prefabs.Count > 0) (work.Count > 0 ? work : prefabs).Dequeue()();
        return root;
    }

    // ---- the fields of one object (a component or a [Serializable] class in it) ----
    void Fill(object target, GameObject holder, Scope scope, bool ui, int depth = 0)
    {
        if (depth > 7) return;  // Unity's serializer stops nesting too
        List<FieldInfo> fields = Fields(target.GetType());
        Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
        Dictionary<string, GameObject[]> arrays = new Dictionary<string, GameObject[]>();

        // GameObjects first, so that components and children can find theirs.
        foreach (FieldInfo f in fields)
        {
            bool field_Ui = ui && !table.world.Contains(Key(f));
            if (f.FieldType == typeof(GameObject))
            {
                GameObject o = New_Object(f.Name, holder, field_Ui);
                UnityEngine.Vector3 at;
                if (table.positions.TryGetValue(Key(f), out at)) o.transform.localPosition = at;
                objects[f.Name] = o;
                f.SetValue(target, o);
                Game_Object(f, o, scope, field_Ui, table.positions.ContainsKey(Key(f)));
            }
            else if (f.FieldType == typeof(GameObject[]))
            {
                GameObject[] a = new GameObject[Length(f)];
                for (int i = 0; i < a.Length; i++)
                {
                    a[i] = New_Object(f.Name + " " + i, holder, field_Ui);
                    UnityEngine.Vector3 at;
                    bool placed = table.positions.TryGetValue(Key(f) + "[" + i + "]", out at);
                    if (placed) a[i].transform.localPosition = at;
                    Game_Object(f, a[i], scope, field_Ui, placed); objects[f.Name + "[" + i + "]"] = a[i];
                }
                arrays[f.Name] = a;
                f.SetValue(target, a);
            }
        }
        foreach (FieldInfo f in fields)
        {
            bool field_Ui = ui && !table.world.Contains(Key(f));
            Type ft = f.FieldType;
            if (typeof(Component).IsAssignableFrom(ft))
            {
                f.SetValue(target, Component_For(f, ft, holder, scope, field_Ui, Holder(f, objects, null, -1)));
            }
            else if (ft.IsArray && ft.GetArrayRank() == 1 && typeof(Component).IsAssignableFrom(ft.GetElementType()))
            {
                Array a = Array.CreateInstance(ft.GetElementType(), Length(f));
                for (int i = 0; i < a.Length; i++)
                    a.SetValue(Component_For(f, ft.GetElementType(), holder, scope, field_Ui, Holder(f, objects, arrays, i), i), i);
                f.SetValue(target, a);
            }
            else if (Serializable(ft))
            {
                object v = f.GetValue(target) ?? New(ft);
                f.SetValue(target, v);
                if (v != null) work.Enqueue(() => Fill(v, holder, scope, field_Ui, depth + 1));
            }
            else if (ft.IsArray && ft.GetArrayRank() == 1 && Serializable(ft.GetElementType()))
            {
                int n = Length(f);
                Array a = f.GetValue(target) as Array;
                if (a == null || (a.Length != n && table.lengths.ContainsKey(Key(f)))) a = Array.CreateInstance(ft.GetElementType(), n);
                for (int i = 0; i < a.Length; i++)
                {
                    object v = a.GetValue(i) ?? New(ft.GetElementType());
                    a.SetValue(v, i);
                    if (v != null) work.Enqueue(() => Fill(v, holder, scope, field_Ui, depth + 1));
                }
                f.SetValue(target, a);
            }
            else if (f.GetValue(target) == null)
            {
                // Unity's serializer never leaves these null.
                if (ft == typeof(string)) f.SetValue(target, "");
                else if (ft == typeof(AnimationCurve)) f.SetValue(target, new AnimationCurve());
                else if (ft.IsArray && ft.GetArrayRank() == 1 && Element(ft.GetElementType())) f.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) && Element(ft.GetGenericArguments()[0])) f.SetValue(target, Activator.CreateInstance(ft));
            }
        }

        // Then the children under their Pivot or Root, as the names tell.
        foreach (FieldInfo f in fields)
        {
            string each;
            if (table.parents.TryGetValue(Key(f), out each) && each.EndsWith("[]") && arrays.ContainsKey(f.Name) && arrays.ContainsKey(each.Substring(0, each.Length - 2)))
            {
                // "x[]": element i sits under element i of x.
                GameObject[] under = arrays[each.Substring(0, each.Length - 2)];
                for (int i = 0; i < arrays[f.Name].Length && i < under.Length; i++) arrays[f.Name][i].transform.parent = under[i].transform;
                continue;
            }
            GameObject parent = Parent(f, objects, arrays, scope);
            if (parent == null) continue;
            if (objects.ContainsKey(f.Name) && objects[f.Name] != parent && !assets.Contains(objects[f.Name])) objects[f.Name].transform.parent = parent.transform;
            if (arrays.ContainsKey(f.Name)) foreach (GameObject o in arrays[f.Name]) if (!assets.Contains(o)) o.transform.parent = parent.transform;
        }
        foreach (FieldInfo f in fields)
        {
            // A component array goes under its parent only where the table names one.
            bool listed = f.FieldType.IsArray && typeof(Component).IsAssignableFrom(f.FieldType.GetElementType()) && table.parents.ContainsKey(Key(f));
            if (!listed && (!typeof(Component).IsAssignableFrom(f.FieldType) || (f.FieldType.Assembly == game && !table.parents.ContainsKey(Key(f))))) continue;
            GameObject parent = Parent(f, objects, arrays, scope);
            foreach (Component c in listed ? (IEnumerable)f.GetValue(target) : new[] { f.GetValue(target) as Component })
                if (c != null && parent != null && c.gameObject.transform.parent == holder.transform && !objects.ContainsValue(c.gameObject) && !assets.Contains(c.gameObject))
                    c.gameObject.transform.parent = parent.transform;
        }
    }

    // A GameObject field's object: a prefab (asset) or a scene object carrying the table's component.
    void Game_Object(FieldInfo f, GameObject o, Scope scope, bool ui, bool placed)
    {
        string carried;
        bool prefab = f.Name.IndexOf("prefab", StringComparison.OrdinalIgnoreCase) >= 0;
        if (prefab) { UnityEngine.Host.Make_Asset(o); assets.Add(o); }
        if (table.carries.TryGetValue(Key(f), out carried))
        {
            Component c = o.AddComponent(Game_Type(carried));
            Scope s = prefab ? new Scope { parent = scope } : scope;
            s.own[c.GetType()] = c;
            (prefab ? prefabs : work).Enqueue(() => Fill(c, o, s, ui));
        }
        if (!prefab && (table.colliders.Contains(Key(f)) || Is_Button(f.Name)) && o.GetComponent<BoxCollider>() == null)
        {
            BoxCollider box = o.AddComponent<BoxCollider>();
            Setup(box);
            // A collider whose object the table places stays on it: a tap there is read where the game looks for it.
            if (placed) box.center = Vector3.zero;
        }
    }

    static bool Is_Button(string name)
    {
        if (name.IndexOf("button", StringComparison.OrdinalIgnoreCase) < 0) return false;
        foreach (string end in new[] { "_Root", "_Roots", "_Pivot", "_Pivots", "_Anchor" }) if (name.EndsWith(end)) return false;
        return true;
    }

    Component Component_For(FieldInfo f, Type t, GameObject holder, Scope scope, bool ui, GameObject on, int index = -1)
    {
        if (t.IsAbstract || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)) return null;
        if (t.Assembly == game && index < 0 && !table.own.Contains(Key(f)))
        {
            // The scene's (or the prefab's) one component of this type; a *Prefab part is never the scene's.
            Component found = t.Name.EndsWith("Prefab") ? (scope.own.ContainsKey(t) ? scope.own[t] : null) : scope.Find(t);
            if (found != null) return found;
            GameObject o = New_Object(f.Name, holder, ui);
            Component c = o.AddComponent(t);
            scope.own[t] = c;
            work.Enqueue(() => Fill(c, o, scope, ui));
            return c;
        }
        if (t.Assembly == game)
        {
            GameObject o = New_Object(index < 0 ? f.Name : f.Name + " " + index, holder, ui);
            Component c = o.AddComponent(t);
            Scope s = new Scope { parent = scope };
            s.own[t] = c;
            work.Enqueue(() => Fill(c, o, s, ui));
            return c;
        }
        if (t == typeof(BoxCollider) && on != null && on.GetComponent<BoxCollider>() != null) return on.GetComponent<BoxCollider>();
        if (on == null || on.GetComponent(t) != null) on = New_Object(index < 0 ? f.Name : f.Name + " " + index, holder, ui);
        if (t.Name == "UIAtlas") { UnityEngine.Host.Make_Asset(on); assets.Add(on); }
        Component e = on.AddComponent(t);
        Setup(e);
        return e;
    }

    // Stand-in parts that need a value where Unity's scene file would have one.
    void Setup(Component c)
    {
        if (c is BoxCollider box)
        {
            // Each collider on a spot of its own, far from the others, so that a tap there hits it alone.
            int k = collider_Count++;
            box.center = new Vector3((k % 64) * 4000f + 2000f, (k / 64) * 4000f + 2000f, 0f);
            box.size = new Vector3(2f, 2f, 1000f);
        }
        else if (c is AudioSource audio)
        {
            audio.clip = new AudioClip { name = c.name };
        }
    }

    GameObject New_Object(string name, GameObject parent, bool ui)
    {
        GameObject o = new GameObject(name);
        o.tag = ui ? "UI" : "Untagged";
        o.transform.parent = parent.transform;
        return o;
    }

    // ---- names ----
    static readonly string[] suffixes = { "_Objs", "_Obj", "_Sprites", "_Sprite", "_Labels", "_Label", "_Colliders", "_Collider", "_Textures", "_Texture", "_Roots", "_Root", "_Pivots", "_Pivot" };
    static string Stem(string name)
    {
        foreach (string s in suffixes) if (name.EndsWith(s) && name.Length > s.Length) return name.Substring(0, name.Length - s.Length).TrimEnd('_');
        return name;
    }

    // The GameObject field whose object a component field sits on.
    GameObject Holder(FieldInfo f, Dictionary<string, GameObject> objects, Dictionary<string, GameObject[]> arrays, int index)
    {
        string same;
        if (table.same_Object.TryGetValue(Key(f), out same))
        {
            if (index < 0 && objects.ContainsKey(same)) return objects[same];
            if (index >= 0 && arrays.ContainsKey(same) && index < arrays[same].Length) return arrays[same][index];
        }
        string stem = Stem(f.Name);
        if (index < 0)
        {
            foreach (string n in new[] { f.Name + "_Obj", stem + "_Obj", stem + "__Obj", stem })
                if (n != f.Name && objects.ContainsKey(n)) return objects[n];
            return null;
        }
        foreach (string n in new[] { f.Name + "_Objs", stem + "_Objs", stem + "__Objs", stem + "s" })
            if (arrays.ContainsKey(n) && index < arrays[n].Length) return arrays[n][index];
        return null;
    }

    // The GameObject field whose object this field's object sits under: x_y_Obj under x_y_Pivot,
    // x_y_Root, x_Pivot, x_Root; a Pivot under the Root of its own stem; a Root only under shorter ones.
    GameObject Parent(FieldInfo f, Dictionary<string, GameObject> objects, Dictionary<string, GameObject[]> arrays, Scope scope)
    {
        string p;
        if (table.parents.TryGetValue(Key(f), out p))
        {
            // "x[i]": an element of the GameObject[] field x; "Type.x", "Type.x[i]": a field of the scene's component of that type.
            int open = p.IndexOf('['), dot = p.IndexOf('.');
            string name = open < 0 ? p : p.Substring(0, open);
            int i = open < 0 ? -1 : int.Parse(p.Substring(open + 1, p.Length - open - 2));
            if (dot > 0)
            {
                Component other = scope.Find(Game_Type(p.Substring(0, dot)));
                object v = other == null ? null : other.GetType().GetField(name.Substring(dot + 1)).GetValue(other);
                GameObject[] a = v as GameObject[];
                return i < 0 ? v as GameObject : a != null && i < a.Length ? a[i] : null;
            }
            if (open < 0) return objects.ContainsKey(p) ? objects[p] : null;
            return arrays.ContainsKey(name) && i < arrays[name].Length ? arrays[name][i] : null;
        }
        string stem = Stem(f.Name);
        bool is_Root = f.Name.EndsWith("_Root") || f.Name.EndsWith("_Roots"), is_Pivot = f.Name.EndsWith("_Pivot") || f.Name.EndsWith("_Pivots");
        for (string s = stem; s.Length > 0; s = Shorter(s))
        {
            bool own = s == stem;
            // Words are joined by "_" or by "__" (x__y__Obj under x__y__Root or x__Root).
            foreach (string join in new[] { "_", "__" })
            {
                if (!(own && (is_Root || is_Pivot)) && objects.ContainsKey(s + join + "Pivot") && s + join + "Pivot" != f.Name) return objects[s + join + "Pivot"];
                if (!(own && is_Root) && objects.ContainsKey(s + join + "Root") && s + join + "Root" != f.Name) return objects[s + join + "Root"];
            }
        }
        return null;
    }
    static string Shorter(string s)
    {
        int i = s.TrimEnd('_').LastIndexOf('_');
        return i <= 0 ? "" : s.Substring(0, i).TrimEnd('_');
    }

    // ---- reflection ----
    string Key(FieldInfo f) { return f.DeclaringType.Name + "." + f.Name; }
    int Length(FieldInfo f)
    {
        int n;
        if (table.lengths.TryGetValue(Key(f), out n)) return n;
        return 0;
    }

    // The fields that Unity's inspector holds, base class first.
    List<FieldInfo> Fields(Type t)
    {
        List<Type> chain = new List<Type>();
        for (Type b = t; b != null && b.Assembly == game; b = b.BaseType) chain.Insert(0, b);
        List<FieldInfo> list = new List<FieldInfo>();
        foreach (Type b in chain)
            foreach (FieldInfo f in b.GetFields(instance))
                if (!f.IsInitOnly && !f.IsNotSerialized && !f.IsLiteral && (f.IsPublic || f.IsDefined(typeof(SerializeField), false)))
                    list.Add(f);
        return list;
    }
    bool Serializable(Type t)
    {
        return t.IsClass && t.Assembly == game && !typeof(UnityEngine.Object).IsAssignableFrom(t) && t.IsDefined(typeof(SerializableAttribute), false);
    }
    // A type whose arrays and lists Unity's serializer keeps.
    bool Element(Type t)
    {
        return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(UnityEngine.Object).IsAssignableFrom(t)
            || (t.IsValueType && t.Namespace == "UnityEngine") || t == typeof(AnimationCurve) || Serializable(t);
    }
    static object New(Type t)
    {
        return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null ? null : Activator.CreateInstance(t, true);
    }
}
