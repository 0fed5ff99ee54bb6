// Stand-in for Unity's cameras and physics queries: an orthographic Camera through the transform
// tree, and Physics.RaycastAll against the active BoxColliders.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
        public Vector3 GetPoint(float distance) { return origin + direction * distance; }
    }

    /// <summary>
    /// Only the collider is set, whereas Unity's hit also gives the point, normal and distance.
    /// </summary>
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        // Every active, enabled BoxCollider that the ray meets within distance, in no set order.
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (GameObject o in Host.objects.ToArray())
            {
                if (!o.In_Scene || !o.activeInHierarchy) continue;
                // Only BoxColliders are tested, and a collider on the Ignore Raycast layer is
                // still hit, which Unity's default raycast would skip.
                foreach (BoxCollider box in o.GetComponents<BoxCollider>())
                {
                    if (!box.enabled) continue;
                    Vector3 a = o.transform.InverseTransformPoint(ray.origin);
                    Vector3 b = o.transform.InverseTransformPoint(ray.GetPoint(maxDistance));
                    if (Segment_Hits_Box(a, b, box.center - box.size / 2f, box.center + box.size / 2f))
                        hits.Add(new RaycastHit { collider = box });
                }
            }
            return hits.ToArray();
        }

        // Slab test of the segment a..b against the box min..max.
        static bool Segment_Hits_Box(Vector3 a, Vector3 b, Vector3 min, Vector3 max)
        {
            float t0 = 0f, t1 = 1f;
            float[] from = { a.x, a.y, a.z }, to = { b.x, b.y, b.z }, lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                float d = to[i] - from[i];
                if (d == 0f)
                {
                    if (from[i] < lo[i] || from[i] > hi[i]) return false;
                    continue;
                }
                float e = (lo[i] - from[i]) / d, f = (hi[i] - from[i]) / d;
                if (e > f) { float s = e; e = f; f = s; }
                if (e > t0) t0 = e;
                if (f < t1) t1 = f;
                if (t0 > t1) return false;
            }
            return true;
        }
    }

    public static class LayerMask
    {
        static List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        // Unknown names get the next free layer, so each name keeps one number.
        public static int NameToLayer(string layerName)
        {
            // Unity returns -1 for a name that is not a layer; this stub adds the name and returns
            // a new number instead.
            int i = names.IndexOf(layerName);
            if (i >= 0) return i;
            names.Add(layerName);
            return names.Count - 1;
        }
    }

    // An orthographic camera looking along +z from its transform; the screen is Host.screen_Width x
    // Host.screen_Height pixels.
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 1f;
        public float nearClipPlane { get; set; } = 0.3f;
        /// <summary>
        /// The aspect here is always the screen's ratio and has no setter, whereas Unity's
        /// Camera.aspect can also be set.
        /// </summary>
        public float aspect { get { return (float)Host.screen_Width / Host.screen_Height; } }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(position.x / Host.screen_Width, position.y / Host.screen_Height, position.z);
        }
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 v = ScreenToViewportPoint(position);
            Vector3 local = new Vector3((v.x * 2f - 1f) * orthographicSize * aspect, (v.y * 2f - 1f) * orthographicSize, nearClipPlane);
            Vector3 origin = Camera_Point(local);
            Vector3 direction = Camera_Point(local + new Vector3(0f, 0f, 1f)) - origin;
            float length = (float)System.Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            return new Ray(origin, direction / length);
        }
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Camera_Local(position);
            float vx = local.x / (orthographicSize * aspect) * 0.5f + 0.5f, vy = local.y / orthographicSize * 0.5f + 0.5f;
            return new Vector3(vx * Host.screen_Width, vy * Host.screen_Height, local.z);
        }

        // The camera's own space ignores its scale and its parents' (a UI root's), as Unity's view matrix does.
        Vector3 Camera_Point(Vector3 local)
        {
            Vector3 scale = transform.lossyScale;
            return transform.TransformPoint(new Vector3(local.x / scale.x, local.y / scale.y, local.z / scale.z));
        }
        Vector3 Camera_Local(Vector3 world)
        {
            Vector3 local = transform.InverseTransformPoint(world);
            Vector3 scale = transform.lossyScale;
            return new Vector3(local.x * scale.x, local.y * scale.y, local.z * scale.z);
        }
    }
}
