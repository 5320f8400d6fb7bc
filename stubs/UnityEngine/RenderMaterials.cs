// Stand-in for Unity's renderers and materials (UnityEngine.Renderer family, Material, Shader, MaterialPropertyBlock, Graphics): state kept, nothing drawn. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        // every shader name is present: nothing is compiled here
        public static Shader Find(string name)
        {
            if (name == null) return null;
            lock (found)
            {
                if (!found.TryGetValue(name, out var s) || !s) found[name] = s = new Shader { name = name };
                return s;
            }
        }
        public static int PropertyToID(string name)
        {
            lock (ids) { if (!ids.TryGetValue(name, out int id)) ids[name] = id = ids.Count + 1; return id; }
        }
        internal static string NameOf(int id) { lock (ids) { foreach (var kv in ids) if (kv.Value == id) return kv.Key; } return "#" + id; }
    }

    // named values; a Material keeps its own in one
    public class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal T Get<T>(string name, T def) => values.TryGetValue(name, out var v) && v is T t ? t : def;
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetFloat(int id, float value) { SetFloat(Shader.NameOf(id), value); }
        public void SetInt(string name, int value) { values[name] = (float)value; }
        public void SetInt(int id, int value) { SetInt(Shader.NameOf(id), value); }
        public void SetColor(string name, Color value) { values[name] = value; }
        public void SetColor(int id, Color value) { SetColor(Shader.NameOf(id), value); }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public void SetVector(int id, Vector4 value) { SetVector(Shader.NameOf(id), value); }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        public void SetTexture(int id, Texture value) { SetTexture(Shader.NameOf(id), value); }
        public float GetFloat(string name) => Get(name, 0f);
        public float GetFloat(int id) => GetFloat(Shader.NameOf(id));
        public int GetInt(string name) => (int)Get(name, 0f);
        public int GetInt(int id) => GetInt(Shader.NameOf(id));
        public Color GetColor(string name) => Get(name, new Color(0, 0, 0, 0));
        public Color GetColor(int id) => GetColor(Shader.NameOf(id));
        public Vector4 GetVector(string name) => values.TryGetValue(name, out var v) && v is Color c ? (Vector4)c : Get(name, Vector4.zero);
        public Vector4 GetVector(int id) => GetVector(Shader.NameOf(id));
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public Texture GetTexture(int id) => GetTexture(Shader.NameOf(id));
        public bool isEmpty => values.Count == 0;
        public void Clear() { values.Clear(); }
        internal void CopyFrom(MaterialPropertyBlock o) { values.Clear(); foreach (var kv in o.values) values[kv.Key] = kv.Value; }
    }

    public class Material : Object
    {
        readonly MaterialPropertyBlock props = new MaterialPropertyBlock();
        readonly HashSet<string> keywords = new HashSet<string>();
        Shader sh;
        int queue = -1;
        public Material(Shader shader) { sh = shader; name = ""; }
        public Material(Material source) { name = source.name; CopyPropertiesFromMaterial(source); }
        public Shader shader { get => sh; set => sh = value; }
        public int renderQueue { get => queue < 0 ? 2000 : queue; set => queue = value; }
        public void CopyPropertiesFromMaterial(Material m)
        {
            sh = m.sh; queue = m.queue; props.CopyFrom(m.props);
            keywords.Clear(); keywords.UnionWith(m.keywords);
        }
        // the stand-in shader has whatever property the code names
        public bool HasProperty(string name) => true;
        public bool HasProperty(int id) => true;
        public void SetFloat(string n, float v) => props.SetFloat(n, v);
        public void SetFloat(int id, float v) => props.SetFloat(id, v);
        public void SetInt(string n, int v) => props.SetInt(n, v);
        public void SetInt(int id, int v) => props.SetInt(id, v);
        public void SetColor(string n, Color v) => props.SetColor(n, v);
        public void SetColor(int id, Color v) => props.SetColor(id, v);
        public void SetVector(string n, Vector4 v) => props.SetVector(n, v);
        public void SetVector(int id, Vector4 v) => props.SetVector(id, v);
        public void SetTexture(string n, Texture v) => props.SetTexture(n, v);
        public void SetTexture(int id, Texture v) => props.SetTexture(id, v);
        public float GetFloat(string n) => props.GetFloat(n);
        public float GetFloat(int id) => props.GetFloat(id);
        public int GetInt(string n) => props.GetInt(n);
        public int GetInt(int id) => props.GetInt(id);
        public Color GetColor(string n) => props.values.ContainsKey(n) || n != "_Color" ? props.GetColor(n) : Color.white;
        public Color GetColor(int id) => GetColor(Shader.NameOf(id));
        public Vector4 GetVector(string n) => props.values.ContainsKey(n) || !n.EndsWith("_ST") ? props.GetVector(n) : new Vector4(1, 1, 0, 0);
        public Vector4 GetVector(int id) => GetVector(Shader.NameOf(id));
        public Texture GetTexture(string n) => props.GetTexture(n);
        public Texture GetTexture(int id) => props.GetTexture(id);
        public Vector2 GetTextureOffset(string n) { Vector4 st = GetVector(n + "_ST"); return new Vector2(st.z, st.w); }
        public Vector2 GetTextureScale(string n) { Vector4 st = GetVector(n + "_ST"); return new Vector2(st.x, st.y); }
        public void SetTextureOffset(string n, Vector2 o) { Vector4 st = GetVector(n + "_ST"); st.z = o.x; st.w = o.y; SetVector(n + "_ST", st); }
        public void SetTextureScale(string n, Vector2 s) { Vector4 st = GetVector(n + "_ST"); st.x = s.x; st.y = s.y; SetVector(n + "_ST", st); }
        public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
        public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }
        public Vector2 mainTextureScale { get => GetTextureScale("_MainTex"); set => SetTextureScale("_MainTex", value); }
        public void EnableKeyword(string k) { keywords.Add(k); }
        public void DisableKeyword(string k) { keywords.Remove(k); }
        public bool IsKeywordEnabled(string k) => keywords.Contains(k);
    }

    // the project's sorting layers are not known here: each new name gets the next id ("Default" is 0)
    public struct SortingLayer
    {
        static readonly List<string> layers = new List<string> { "Default" };
        public static int NameToID(string name)
        {
            lock (layers) { int i = layers.IndexOf(name ?? "Default"); if (i < 0) { layers.Add(name); i = layers.Count - 1; } return i; }
        }
        public static string IDToName(int id) { lock (layers) return id >= 0 && id < layers.Count ? layers[id] : null; }
    }

    public class Renderer : Component
    {
        Material[] shared = new Material[0];
        bool instanced;
        MaterialPropertyBlock block;

        public bool enabled = true;
        public int sortingOrder, sortingLayerID;
        public string sortingLayerName { get => SortingLayer.IDToName(sortingLayerID) ?? "Default"; set => sortingLayerID = SortingLayer.NameToID(value); }
        public Material sharedMaterial { get => shared.Length > 0 ? shared[0] : null; set { if (shared.Length == 0) shared = new Material[1]; shared[0] = value; instanced = false; } }
        public Material[] sharedMaterials { get => (Material[])shared.Clone(); set { shared = value != null ? (Material[])value.Clone() : new Material[0]; instanced = false; } }
        // the first read copies the shared materials for this renderer alone
        public Material material { get { Instance(); return sharedMaterial; } set => sharedMaterial = value; }
        public Material[] materials { get { Instance(); return sharedMaterials; } set => sharedMaterials = value; }
        void Instance()
        {
            if (instanced) return;
            for (int i = 0; i < shared.Length; i++)
                if (shared[i] != null) shared[i] = new Material(shared[i]) { name = shared[i].name + " (Instance)" };
            instanced = true;
        }
        public void SetPropertyBlock(MaterialPropertyBlock p) { block = null; if (p != null) { block = new MaterialPropertyBlock(); block.CopyFrom(p); } }
        public void GetPropertyBlock(MaterialPropertyBlock dest) { if (block != null) dest.CopyFrom(block); else dest.Clear(); }
        public bool HasPropertyBlock() => block != null && !block.isEmpty;
        public void UpdateGIMaterials() { }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public BlendWeights quality = BlendWeights.FourBones;
    }

    public enum BlendWeights { OneBone = 1, TwoBones = 2, FourBones = 4 }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX, flipY;
    }

    public sealed class SpriteMask : Renderer
    {
        public Sprite sprite;
        public float alphaCutoff = 0.2f;
        public bool isCustomRangeActive;
        public int frontSortingLayerID, frontSortingOrder, backSortingLayerID, backSortingOrder;
    }

    public class LineRenderer : Renderer
    {
        List<Vector3> points = new List<Vector3>();
        public int positionCount
        {
            get => points.Count;
            set { while (points.Count < value) points.Add(Vector3.zero); if (points.Count > value) points.RemoveRange(value, points.Count - value); }
        }
        public void SetPosition(int index, Vector3 p) { points[index] = p; }
        public Vector3 GetPosition(int index) => points[index];
    }

    public class TrailRenderer : Renderer
    {
        public float time = 5f;
        public int positionCount { get; private set; }
        public void Clear() { positionCount = 0; }
    }

    public class ParticleSystemRenderer : Renderer { }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null, -1); }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { Blit(source, dest, mat, -1); }
        // copies the pixels (nearest sample); a material's shader is not run; a null dest is the screen
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            if (source == null || dest == null) return;
            int w = dest.width, h = dest.height;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    dest.Pixel(x, y, source.Pixel(x * source.width / Math.Max(1, w), y * source.height / Math.Max(1, h)));
        }
    }
}
