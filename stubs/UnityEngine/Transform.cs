// Stand-in for UnityEngine.Transform: the object tree and local position/scale/euler angles.
// The world transform (for the cameras and the raycast) applies scale, then the z rotation, then
// the position, up the parents; x and y rotations are kept but not drawn (the game is 2D).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform _parent;
        Vector3 euler;

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        // Unity reads euler angles back within 0..360.
        public Vector3 localEulerAngles
        {
            get { return new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z)); }
            set { euler = value; }
        }
        static float Wrap(float a)
        {
            a %= 360f;
            if (a < 0f) a += 360f;
            return a >= 360f ? 0f : a;
        }

        public Transform parent
        {
            get { return _parent; }
            set { Set_Parent(value, true); }
        }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        // Like Unity, a new parent keeps the object where it is in the world.
        internal void Set_Parent(Transform p, bool world_Stays)
        {
            if (world_Stays)
            {
                Vector3 pos = position, scale = lossyScale;
                float angle = World_Angle();
                Vector3 parent_Scale = p == null ? Vector3.one : p.lossyScale;
                float parent_Angle = p == null ? 0f : p.World_Angle();
                localPosition = p == null ? pos : p.InverseTransformPoint(pos);
                localScale = new Vector3(Div(scale.x, parent_Scale.x), Div(scale.y, parent_Scale.y), Div(scale.z, parent_Scale.z));
                // Only the z angle is recomputed against the new parent; x and y are left as they
                // were, whereas Unity recomputes the whole rotation.
                euler = new Vector3(euler.x, euler.y, angle - parent_Angle);
            }
            if (_parent != null) _parent.children.Remove(this);
            _parent = p;
            if (p != null) p.children.Add(this);
        }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        float World_Angle() { return euler.z + (_parent == null ? 0f : _parent.World_Angle()); }
        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = _parent == null ? Vector3.one : _parent.lossyScale;
                return new Vector3(localScale.x * s.x, localScale.y * s.y, localScale.z * s.z);
            }
        }
        public Vector3 position
        {
            get { return _parent == null ? localPosition : _parent.TransformPoint(localPosition); }
            set { localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 s = localScale;
            float x = p.x * s.x, y = p.y * s.y, z = p.z * s.z;
            float r = euler.z * Mathf.Deg2Rad, c = Mathf.Cos(r), n = Mathf.Sin(r);
            Vector3 local = new Vector3(x * c - y * n + localPosition.x, x * n + y * c + localPosition.y, z + localPosition.z);
            return _parent == null ? local : _parent.TransformPoint(local);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            if (_parent != null) p = _parent.InverseTransformPoint(p);
            float x = p.x - localPosition.x, y = p.y - localPosition.y, z = p.z - localPosition.z;
            float r = -euler.z * Mathf.Deg2Rad, c = Mathf.Cos(r), n = Mathf.Sin(r);
            Vector3 s = localScale;
            return new Vector3(Div(x * c - y * n, s.x), Div(x * n + y * c, s.y), Div(z, s.z));
        }

        internal void Copy_From(Transform t)
        {
            localPosition = t.localPosition;
            localScale = t.localScale;
            euler = t.euler;
        }
    }
}
