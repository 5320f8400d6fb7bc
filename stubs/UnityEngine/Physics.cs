// Stand-in for Unity's physics (UnityEngine.Physics, Physics2D, colliders, rigidbodies): state kept, nothing simulated; raycasts hit box and sphere colliders. Not Unity's code.
using System;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    public struct RaycastHit2D { }

    public static class Physics
    {
        // the nearest collider of an active object along the ray
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float best = float.PositiveInfinity;
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                float t = c.Hit(ray);
                if (t < best) { best = t; hitInfo.collider = c; }
            }
            return hitInfo.collider != null;
        }
    }

    public static class Physics2D { }

    public class Collider : Component
    {
        internal virtual float Hit(Ray ray) => float.PositiveInfinity; // distance along the ray; infinity: missed
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        // slabs in the transform's local space; the local ray keeps the world ray's distances
        internal override float Hit(Ray ray)
        {
            Matrix4x4 m = transform.worldToLocalMatrix;
            if (m.m33 == 0) return float.PositiveInfinity; // a flat scale: nothing to hit
            Vector3 o = m.MultiplyPoint3x4(ray.origin), d = m.MultiplyPoint3x4(ray.origin + ray.direction) - o;
            float near = 0, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                float lo = center[i] - size[i] / 2, hi = center[i] + size[i] / 2;
                if (d[i] == 0) { if (o[i] < lo || o[i] > hi) return float.PositiveInfinity; continue; }
                float a = (lo - o[i]) / d[i], b = (hi - o[i]) / d[i];
                near = Math.Max(near, Math.Min(a, b));
                far = Math.Min(far, Math.Max(a, b));
            }
            return near <= far ? near : float.PositiveInfinity;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal override float Hit(Ray ray)
        {
            Vector3 s = transform.lossyScale, oc = ray.origin - transform.TransformPoint(center);
            float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
            float b = Vector3.Dot(oc, ray.direction), disc = b * b - Vector3.Dot(oc, oc) + r * r;
            if (disc < 0 || -b + MathF.Sqrt(disc) < 0) return float.PositiveInfinity;
            return Math.Max(0, -b - MathF.Sqrt(disc));
        }
    }

    public class CapsuleCollider : Collider { }
    public class MeshCollider : Collider { }
    public class CharacterController : Collider { }

    public class Rigidbody : Component { }
}
