// Stand-in for Unity's PlayerPrefs, TextAsset, Resources and AssetBundle (UnityEngine). Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using LitJson;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs;
        /// <summary>
        /// Values are kept in a JSON file under persistentDataPath, read once on first access,
        /// whereas Unity keeps PlayerPrefs in platform storage such as the registry on Windows or a
        /// plist on macOS.
        /// </summary>
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, object>();
                if (!File.Exists(FilePath)) return prefs;
                var root = JsonMapper.ToObject(File.ReadAllText(FilePath));
                foreach (var key in root.Keys)
                {
                    var v = root[key];
                    if (v.IsString) prefs[key] = (string)v;
                    else if (v.IsDouble) prefs[key] = (float)(double)v;
                    else if (v.IsInt) prefs[key] = (int)v;
                    else if (v.IsLong) prefs[key] = (int)(long)v;
                    else if (v.IsArray && v.Count == 1) prefs[key] = (float)(v[0].IsDouble ? (double)v[0] : v[0].IsInt ? (int)v[0] : (long)v[0]);
                }
                return prefs;
            }
        }
        // stand-in only: forget the in-memory copy so the next call re-reads the file
        public static void DropCache() { prefs = null; }

        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static void SetFloat(string key, float value) { Prefs[key] = value; }
        public static void SetString(string key, string value) { Prefs[key] = value ?? ""; }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Prefs.TryGetValue(key, out var v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return Prefs.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
        /// <summary>
        /// Only the overload with a default is present here; Unity also has GetString(key), which
        /// gives an empty string for a missing key.
        /// </summary>
        public static string GetString(string key, string defaultValue) { return Prefs.TryGetValue(key, out var v) && v is string s ? s : defaultValue; }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void Save()
        {
            if (prefs == null) return;
            var w = new JsonWriter { PrettyPrint = true };
            w.WriteObjectStart();
            foreach (var kv in prefs)
            {
                w.WritePropertyName(kv.Key);
                if (kv.Value is int i) w.Write(i);
                else if (kv.Value is float f) { w.WriteArrayStart(); w.Write((double)f); w.WriteArrayEnd(); }
                else w.Write((string)kv.Value);
            }
            w.WriteObjectEnd();
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, w.ToString());
        }
    }

    public class TextAsset : Object
    {
        byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(byte[] bytes, string assetName) { data = bytes; name = assetName; }
        public string text { get { return Encoding.UTF8.GetString(data); } }
        public override string ToString() { return text; }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object loaded;
        public Object asset { get { return loaded; } }
    }
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal Func<AssetBundle> load;
        AssetBundle bundle;
        public AssetBundle assetBundle
        {
            get
            {
                if (load != null) { bundle = load(); load = null; if (!done) Finish(); }
                return bundle;
            }
        }
    }

    public static class Resources
    {
        static readonly string[] textExt = { ".txt", ".json", ".bytes", ".xml", ".csv", ".lua", ".html", ".htm", ".yaml", ".fnt" };
        static readonly string[] imageExt = { ".png", ".jpg", ".jpeg" };

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            // Looks for a loose file on disk under dataPath/Resources, whereas Unity loads from
            // assets packed into the build.
            string dir = Path.Combine(Application.dataPath, "Resources", Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            string stem = Path.GetFileName(path);
            foreach (var file in Directory.GetFiles(dir))
            {
                if (Path.GetFileNameWithoutExtension(file) != stem || file.EndsWith(".meta")) continue;
                var a = MakeAsset(file, stem, systemTypeInstance);
                if (a != null) return a;
            }
            return null;
        }

        static Object MakeAsset(string file, string stem, Type t)
        {
            string ext = Path.GetExtension(file).ToLowerInvariant();
            if (t.IsAssignableFrom(typeof(TextAsset)) && (t == typeof(TextAsset) || Array.IndexOf(textExt, ext) >= 0))
                return new TextAsset(File.ReadAllBytes(file), stem);
            if (t.IsAssignableFrom(typeof(Texture2D)) && (t != typeof(Object) || Array.IndexOf(imageExt, ext) >= 0))
            {
                var tex = new Texture2D(2, 2);
                tex.LoadImage(File.ReadAllBytes(file));
                tex.name = stem;
                return tex;
            }
            // Any other concrete Object type with a parameterless constructor comes back as a
            // blank new instance that carries only the file's name, whereas Unity returns the
            // stored asset with its data.
            if (t != typeof(Object) && typeof(Object).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
            {
                var o = (Object)Activator.CreateInstance(t);
                o.name = stem;
                return o;
            }
            return null;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            var r = new ResourceRequest();
            Host.Post(() => { r.loaded = Load(path, type); r.Finish(); });
            return r;
        }
        public static AsyncOperation UnloadUnusedAssets()
        {
            // Finishes at once and frees nothing, unlike Unity, which unloads assets that nothing
            // references.
            var op = new AsyncOperation();
            op.Finish();
            return op;
        }
    }

    public class AssetBundle : Object
    {
        static readonly HashSet<string> loadedPaths = new HashSet<string>();
        static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
        readonly List<KeyValuePair<string, JsonData>> entries = new List<KeyValuePair<string, JsonData>>();
        readonly Dictionary<string, Object> made = new Dictionary<string, Object>();
        string path;

        public static AssetBundle LoadFromFile(string path)
        {
            string full = Path.GetFullPath(path);
            if (!File.Exists(full)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            if (loadedPaths.Contains(full))
            {
                Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                return null;
            }
            var b = Parse(File.ReadAllBytes(full), Path.GetFileName(full));
            if (b != null) { b.path = full; loadedPaths.Add(full); }
            return b;
        }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            var r = new AssetBundleCreateRequest();
            r.load = () => LoadFromFile(path);
            Host.Post(() => { var _ = r.assetBundle; });
            return r;
        }

        internal static AssetBundle Parse(byte[] data, string bundleName)
        {
            JsonData root;
            // A bundle in this stub is a UTF-8 JSON object whose keys are asset names, not Unity's
            // binary archive format.
            try { root = JsonMapper.ToObject(Encoding.UTF8.GetString(data)); }
            catch (Exception e) { Debug.LogError("Failed to read data for the AssetBundle '" + bundleName + "': " + e.Message); return null; }
            if (!root.IsObject) { Debug.LogError("Failed to read data for the AssetBundle '" + bundleName + "'."); return null; }
            var b = new AssetBundle { name = bundleName };
            foreach (var key in root.Keys) b.entries.Add(new KeyValuePair<string, JsonData>(key, root[key]));
            return b;
        }

        Object Make(string key, JsonData j)
        {
            if (made.TryGetValue(key, out var o)) return o;
            if (j.IsString) o = new TextAsset(Encoding.UTF8.GetBytes((string)j), Path.GetFileNameWithoutExtension(key));
            else if (j.IsObject) o = MakePrefab(j, null);
            made[key] = o;
            return o;
        }

        static GameObject MakePrefab(JsonData j, Transform parent)
        {
            var go = new GameObject(j.ContainsKey("name") ? (string)j["name"] : "GameObject", true);
            if (j.ContainsKey("tag")) go.tag = (string)j["tag"];
            if (parent is RectTransform) Lifecycle.UseRectTransform(go);
            go.tr.SetParentRaw(parent);
            if (j.ContainsKey("components"))
                foreach (JsonData c in j["components"])
                {
                    var t = FindType((string)c);
                    if (t == null) Debug.LogWarning("Prefab '" + go.name + "': unknown component type " + (string)c);
                    else go.AddComponent(t);
                }
            if (j.ContainsKey("children"))
                foreach (JsonData c in j["children"]) MakePrefab(c, go.tr);
            return go;
        }

        static Type FindType(string fullName)
        {
            lock (typeCache)
            {
                if (typeCache.TryGetValue(fullName, out var t)) return t;
                foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
                    if ((t = asm.GetType(fullName)) != null) break;
                return typeCache[fullName] = t;
            }
        }

        int Find(string assetName)
        {
            for (int i = 0; i < entries.Count; i++)
            {
                var k = entries[i].Key;
                if (string.Equals(k, assetName, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(Path.GetFileNameWithoutExtension(k), assetName, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }

        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            if (destroyed) return null;
            int i = Find(name);
            if (i < 0) return null;
            var o = Make(entries[i].Key, entries[i].Value);
            // a bundle here holds no audio: a text asset asked for as an AudioClip is a silent one-second clip of its name
            if (o is TextAsset && type == typeof(AudioClip)) return AudioClip.Create(o.name, 44100, 1, 44100, false);
            return type.IsInstanceOfType(o) ? o : null;
        }
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
                foreach (var o in made.Values) if (Alive(o)) { if (o is GameObject g) Lifecycle.DestroyNow(g); else o.destroyed = true; }
            if (path != null) loadedPaths.Remove(path);
            destroyed = true;
        }
        internal static void UnloadAll() { loadedPaths.Clear(); }
    }
}
