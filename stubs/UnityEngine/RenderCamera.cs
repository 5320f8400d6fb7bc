// Stand-in for Unity's cameras, lights and render settings (UnityEngine.Camera, Light, QualitySettings, KeyCode ...): state kept, nothing drawn. Not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Empty here; Unity's enum has Skybox, SolidColor, Depth and Nothing.
    /// </summary>
    public enum CameraClearFlags { }

    public class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        public bool orthographic;
        public float orthographicSize = 5f, fieldOfView = 60f, nearClipPlane = 0.3f;
        public RenderTexture targetTexture;
        public Rect rect = new Rect(0, 0, 1, 1);
        float? fixedAspect;

        public float aspect { get { if (fixedAspect.HasValue) return fixedAspect.Value; var p = pixelRect; return p.height > 0 ? p.width / p.height : 1f; } set { fixedAspect = value; } }
        Vector2 Target => targetTexture != null ? new Vector2(targetTexture.width, targetTexture.height) : new Vector2(Screen.width, Screen.height);
        public Rect pixelRect
        {
            get { Vector2 s = Target; Rect r = rect; return Rect.MinMaxRect(Mathf.Clamp01(r.xMin) * s.x, Mathf.Clamp01(r.yMin) * s.y, Mathf.Clamp01(r.xMax) * s.x, Mathf.Clamp01(r.yMax) * s.y); }
            set { Vector2 s = Target; rect = new Rect(value.x / s.x, value.y / s.y, value.width / s.x, value.height / s.y); }
        }

        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType(typeof(Camera)))
                    if (c.isActiveAndEnabled && c.CompareTag("MainCamera")) return c;
                return null;
            }
        }

        // camera space here: x right, y up, z forward (depth in world units)
        Vector3 ToCamera(Vector3 world) => Quaternion.Inverse(transform.rotation) * (world - transform.position);
        Vector3 FromCamera(Vector3 local) => transform.position + transform.rotation * local;
        Vector2 HalfExtent(float d)
        {
            float h = orthographic ? orthographicSize : d * MathF.Tan(fieldOfView * Mathf.Deg2Rad * 0.5f);
            return new Vector2(h * aspect, h);
        }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = ToCamera(p);
            Vector2 e = HalfExtent(c.z);
            if (e.x == 0 || e.y == 0) return new Vector3(0.5f, 0.5f, c.z);
            return new Vector3((c.x / e.x + 1f) * 0.5f, (c.y / e.y + 1f) * 0.5f, c.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector2 e = HalfExtent(v.z);
            return FromCamera(new Vector3((v.x * 2f - 1f) * e.x, (v.y * 2f - 1f) * e.y, v.z));
        }
        public Vector3 ViewportToScreenPoint(Vector3 v) { Rect p = pixelRect; return new Vector3(p.x + v.x * p.width, p.y + v.y * p.height, v.z); }
        public Vector3 ScreenToViewportPoint(Vector3 s)
        {
            Rect p = pixelRect;
            return new Vector3(p.width != 0 ? (s.x - p.x) / p.width : 0, p.height != 0 ? (s.y - p.y) / p.height : 0, s.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(ScreenToViewportPoint(s));
        public Ray ViewportPointToRay(Vector3 v)
        {
            if (orthographic)
            {
                Vector3 o = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
                return new Ray(o, transform.rotation * Vector3.forward);
            }
            Vector3 near = ViewportToWorldPoint(new Vector3(v.x, v.y, nearClipPlane));
            return new Ray(near, near - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 s) => ViewportPointToRay(ScreenToViewportPoint(s));
    }

    /// <summary>
    /// Empty here; Unity's enum lists the kinds of light, such as Spot, Directional and Point.
    /// </summary>
    public enum LightType { }

    public class Light : Behaviour { }

    public class ReflectionProbe : Behaviour
    {
        int renders;
        public int RenderProbe() { return ++renders; }
    }

    public static class QualitySettings
    {
        public static void SetQualityLevel(int index) { SetQualityLevel(index, true); }
        /// <summary>
        /// Both arguments are ignored in this stub; Unity switches to the quality level at that
        /// index.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { }
    }

    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f), ambientSkyColor = new Color(0.2f, 0.2f, 0.2f), ambientEquatorColor = new Color(0.2f, 0.2f, 0.2f), ambientGroundColor = new Color(0.2f, 0.2f, 0.2f);
    }

    // the type alone: nothing here names or reads keys
    public enum KeyCode { }

    public static class SleepTimeout { }
}
