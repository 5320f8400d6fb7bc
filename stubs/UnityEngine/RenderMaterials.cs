// Stand-in for Unity's renderers and materials (UnityEngine.Renderer family, Material, Shader, MaterialPropertyBlock, Graphics): state kept, nothing drawn. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        // every shader name is present: nothing is compiled here
        public static Shader Find(string name)
        {
            if (name == null) return null;
            lock (found)
            {
                // An unknown name gets a new Shader here, where Unity's Shader.Find returns null
                // when no shader of that name is available.
                if (!found.TryGetValue(name, out var s) || !s) found[name] = s = new Shader { name = name };
                return s;
            }
        }
    }

    // named values; a Material keeps its own in one
    public class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal T Get<T>(string name, T def) => values.TryGetValue(name, out var v) && v is T t ? t : def;
        public void SetFloat(string name, float value) { values[name] = value; }
        public void SetColor(string name, Color value) { values[name] = value; }
        public void SetVector(string name, Vector4 value) { values[name] = value; }
        public void SetTexture(string name, Texture value) { values[name] = value; }
        public float GetFloat(string name) => Get(name, 0f);
        public Vector4 GetVector(string name) => values.TryGetValue(name, out var v) && v is Color c ? (Vector4)c : Get(name, Vector4.zero);
        public Texture GetTexture(string name) => Get<Texture>(name, null);
        public void Clear() { values.Clear(); }
        internal void CopyFrom(MaterialPropertyBlock o) { values.Clear(); foreach (var kv in o.values) values[kv.Key] = kv.Value; }
    }

    public class Material : Object
    {
        readonly MaterialPropertyBlock props = new MaterialPropertyBlock();
        Shader sh;
        public Material(Shader shader) { sh = shader; name = ""; }
        public Material(Material source) { name = source.name; CopyPropertiesFromMaterial(source); }
        public Shader shader { get => sh; set => sh = value; }
        public void CopyPropertiesFromMaterial(Material m)
        {
            sh = m.sh; props.CopyFrom(m.props);
        }
        public void SetFloat(string n, float v) => props.SetFloat(n, v);
        public void SetVector(string n, Vector4 v) => props.SetVector(n, v);
        public void SetTexture(string n, Texture v) => props.SetTexture(n, v);
        public float GetFloat(string n) => props.GetFloat(n);
        public Vector4 GetVector(string n) => props.values.ContainsKey(n) || !n.EndsWith("_ST") ? props.GetVector(n) : new Vector4(1, 1, 0, 0);
        public Texture GetTexture(string n) => props.GetTexture(n);
        public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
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
        /// <summary>
        /// Does nothing here; Unity updates the renderer's materials for global illumination.
        /// </summary>
        public void UpdateGIMaterials() { }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer { }

    /// <summary>
    /// Empty here; Unity's enum has OneBone, TwoBones and FourBones.
    /// </summary>
    public enum BlendWeights { }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public sealed class SpriteMask : Renderer
    {
        public Sprite sprite;
        public float alphaCutoff = 0.2f;
        public bool isCustomRangeActive;
        public int frontSortingLayerID, frontSortingOrder, backSortingLayerID, backSortingOrder;
    }

    public class LineRenderer : Renderer { }

    public class TrailRenderer : Renderer
    {
        /// <summary>
        /// Does nothing here; Unity removes all points of the trail.
        /// </summary>
        public void Clear() { }
    }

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
