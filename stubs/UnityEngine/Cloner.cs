// Stand-in for Unity's Instantiate: copies a GameObject, its children and its components. As
// Unity's serializer does, a game component's serialized fields (public or [SerializeField], not
// [NonSerialized], not readonly) are copied, [Serializable] plain classes, arrays and lists deeply;
// other fields keep their initial values. References into the copied tree point at the copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    static class Cloner
    {
        const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        public static T Clone<T>(T original) where T : Object
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject root = original as GameObject ?? (original as Component)?.gameObject;
            // Anything that is neither a GameObject nor a Component, such as a texture or clip,
            // comes back as a new instance from its parameterless constructor (non-public ones
            // too) with none of the original's fields copied, whereas Unity's Instantiate copies
            // its data.
            if (root == null) return (T)Activator.CreateInstance(original.GetType(), true);
            GameObject copy = Copy_Tree(root, map);
            copy.name = root.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in new List<KeyValuePair<Object, Object>>(map))
            {
                if (pair.Key is Component && !(pair.Key is Transform)) Copy_Fields(pair.Key, pair.Value, map);
            }
            return (T)map[original];
        }

        static GameObject Copy_Tree(GameObject g, Dictionary<Object, Object> map)
        {
            GameObject n = new GameObject(g.name) { tag = g.tag, layer = g.layer };
            n.active_Self = g.active_Self;
            n.transform.Copy_From(g.transform);
            map[g] = n;
            map[g.transform] = n.transform;
            foreach (Component c in g.components)
            {
                if (c is Transform) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                n.Attach(nc);
                map[c] = nc;
            }
            foreach (Transform child in g.transform.children)
            {
                GameObject nchild = Copy_Tree(child.gameObject, map);
                nchild.transform.Set_Parent(n.transform, false);
            }
            return n;
        }

        static void Copy_Fields(object from, object to, Dictionary<Object, Object> map, int depth = 0)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                bool engine = t.Assembly != typeof(object).Assembly && Is_Stand_In(t.Assembly);
                foreach (FieldInfo f in t.GetFields(all))
                {
                    if (f.IsLiteral) continue;
                    if (engine) { f.SetValue(to, Map(f.GetValue(from), map)); continue; }
                    if (!Serialized(f)) continue;
                    object value;
                    if (Copy_Value(f.GetValue(from), f.FieldType, map, depth, out value)) f.SetValue(to, value);
                }
            }
        }

        // The engine's and the other stand-ins' own types are copied whole (their state is what Unity
        // would serialize); the game's own types follow Unity's rules.
        static bool Is_Stand_In(Assembly a)
        {
            string n = a.GetName().Name;
            return n == "UnityEngine" || n == "NGUI" || n == "Photon" || n == "Plugins";
        }
        internal static bool Serialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsNotSerialized) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        static object Map(object v, Dictionary<Object, Object> map)
        {
            Object o;
            if ((o = v as Object) != null && map.TryGetValue(o, out Object copy)) return copy;
            return v;
        }

        // False when Unity would not serialize a value of this type (the copy keeps its own).
        static bool Copy_Value(object v, Type type, Dictionary<Object, Object> map, int depth, out object result)
        {
            result = v;
            // A null value stays null in the copy, whereas Unity's serializer gives the copy an
            // empty string, an empty array or list, or a fresh instance of a [Serializable] class
            // where the original field held null.
            if (v == null || v is string || type.IsPrimitive || type.IsEnum) return true;
            if (v is Object) { result = Map(v, map); return true; }
            if (depth > 7) return false;
            if (type.IsArray)
            {
                if (type.GetArrayRank() != 1) return false;
                Array a = (Array)v;
                Array n = Array.CreateInstance(type.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++)
                {
                    object e;
                    if (!Copy_Value(a.GetValue(i), type.GetElementType(), map, depth + 1, out e)) return false;
                    n.SetValue(e, i);
                }
                result = n;
                return true;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)v)
                {
                    object e;
                    if (!Copy_Value(item, type.GetGenericArguments()[0], map, depth + 1, out e)) return false;
                    list.Add(e);
                }
                result = list;
                return true;
            }
            if (Is_Stand_In(type.Assembly)) return true;
            if (!type.IsDefined(typeof(SerializableAttribute), false) || type.IsAbstract || typeof(Delegate).IsAssignableFrom(type)) return false;
            if (type.IsValueType && type.Assembly == typeof(object).Assembly) return true;
            object copy = v.GetType().GetConstructor(Type.EmptyTypes) != null
                ? Activator.CreateInstance(v.GetType())
                : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(v.GetType());
            Copy_Fields(v, copy, map, depth + 1);
            result = copy;
            return true;
        }
    }
}
