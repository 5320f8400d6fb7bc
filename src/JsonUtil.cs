using LitJson;

namespace LuaFramework {
    // Reads one field of a JSON object, or def when the data is no object, the key is missing or
    // null, or the value does not fit the type.
    public static class JsonUtil {
        public static string TryGetValue(JsonData json, string key, string def) {
            JsonData v = Get(json, key);
            if (v == null) return def;
            return v.IsString ? (string)v : v.ToJson();
        }

        public static int TryGetValue(JsonData json, string key, int def) {
            JsonData v = Get(json, key);
            if (v == null) return def;
            if (v.IsInt) return (int)v;
            int n;
            return v.IsString && int.TryParse((string)v, out n) ? n : def;
        }

        static JsonData Get(JsonData json, string key) {
            return json != null && json.IsObject && json.ContainsKey(key) ? json[key] : null;
        }
    }
}
