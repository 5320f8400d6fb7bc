// Stand-in for Unity's Debug, Application, Screen, SystemInfo, Input, Ping, LayerMask, attributes and AndroidJava* (UnityEngine). Not Unity's code.
using System;
using System.IO;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        static void Emit(LogType type, string msg, string stack)
        {
            var w = type == LogType.Log ? Console.Out : Console.Error;
            lock (w) w.WriteLine(type == LogType.Log ? msg : type == LogType.Exception ? msg + "\n" + stack : type + ": " + msg);
            // Apart from exceptions, handlers get an empty stack trace, where Unity normally
            // passes the caller's trace along with the message.
            Application.RaiseLog(msg, stack ?? "", type);
        }
        public static void Log(object message) { Emit(LogType.Log, message?.ToString() ?? "Null", null); }
        public static void LogWarning(object message) { Emit(LogType.Warning, message?.ToString() ?? "Null", null); }
        public static void LogError(object message) { Emit(LogType.Error, message?.ToString() ?? "Null", null); }
        public static void LogException(Exception exception) { Emit(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace); }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxEditor = 16
    }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public static event LogCallback logMessageReceived;
        internal static void RaiseLog(string c, string s, LogType t)
        {
            var h = logMessageReceived;
            if (h == null) return;
            if (Host.OnMainThread) h(c, s, t); else Host.Post(() => h(c, s, t));
        }

        static string dataP, persistentP, streamingP;
        static string Base(string sub) { return Path.Combine(AppContext.BaseDirectory, sub).Replace('\\', '/'); }
        // setters: stand-in only (the host places the folders)
        public static string dataPath { get { return dataP ?? Base("Assets"); } set { dataP = value?.TrimEnd('/'); } }
        public static string persistentDataPath { get { return persistentP ?? Base("PersistentData"); } set { persistentP = value?.TrimEnd('/'); PlayerPrefs.DropCache(); } }
        public static string streamingAssetsPath { get { return streamingP ?? dataPath + "/StreamingAssets"; } set { streamingP = value?.TrimEnd('/'); } }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.OSXEditor; // setter: stand-in only
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork; // setter: stand-in only
        public static string version { get; set; } = "1.0"; // setter: stand-in only
        public static string identifier { get; set; } = "com.example.game"; // setter: stand-in only
        public static bool isEditor { get { return platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.LinuxEditor; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static bool isConsolePlatform { get { return false; } }
        public static bool isPlaying { get { return true; } }

        internal static void Reset()
        {
            dataP = persistentP = streamingP = null;
            platform = RuntimePlatform.OSXEditor;
            internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            version = "1.0"; identifier = "com.example.game";
            PlayerPrefs.DropCache();
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280; // setter: stand-in only
        public static int height { get; set; } = 720; // setter: stand-in only
        /// <summary>
        /// Width and height change at once and fullscreen is ignored, whereas Unity applies the new
        /// resolution only after the current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; }
        internal static void Reset() { width = 1280; height = 720; }
    }

    public static class SystemInfo
    {
        static string id;
        public static string deviceUniqueIdentifier
        {
            get
            {
                // The id is a hash of the machine and user names, so two accounts on one computer
                // get different ids; Unity draws it from device identifiers instead.
                if (id == null)
                    using (var md5 = System.Security.Cryptography.MD5.Create())
                        id = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName))).Replace("-", "").ToLowerInvariant();
                return id;
            }
        }
    }

    public enum TouchPhase { Ended = 3 }
    public struct Touch
    {
        public TouchPhase phase { get; set; }
    }

    public enum LocationServiceStatus { Stopped = 0, Initializing = 1, Running = 2, Failed = 3 }
    public struct LocationInfo
    {
        public LocationInfo(float latitude, float longitude, float altitude, float horizontalAccuracy, double timestamp) // stand-in only
        {
            this.latitude = latitude; this.longitude = longitude; this.altitude = altitude;
            this.horizontalAccuracy = horizontalAccuracy; this.timestamp = timestamp;
        }
        public float latitude { get; }
        public float longitude { get; }
        public float altitude { get; }
        public float horizontalAccuracy { get; }
        public double timestamp { get; }
    }
    public class LocationService
    {
        public bool isEnabledByUser { get; set; } // setter: stand-in only
        public LocationServiceStatus status { get; private set; }
        public LocationInfo lastData { get; set; } // setter: stand-in only
        public void Start() { Start(10f, 10f); }
        /// <summary>
        /// Both arguments are ignored, and status jumps straight to Running or Failed. Unity passes
        /// through Initializing first, which callers normally wait out.
        /// </summary>
        public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters) { status = isEnabledByUser ? LocationServiceStatus.Running : LocationServiceStatus.Failed; }
        public void Stop() { status = LocationServiceStatus.Stopped; }
    }

    public static class Input
    {
        static readonly bool[] held = new bool[3];
        static readonly int[] downFrame = { -1, -1, -1 };
        static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition { get; set; } // setter: stand-in only
        public static LocationService location { get; private set; } = new LocationService();
        public static bool GetMouseButtonDown(int button) { return downFrame[button] == Time.frameCount; }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }

        // stand-in only: press/release a mouse button; Down reports it during the next frame run
        public static void SetMouseButton(int button, bool down)
        {
            if (held[button] == down) return;
            held[button] = down;
            if (down) downFrame[button] = Time.frameCount + 1;
        }

        internal static void Reset()
        {
            for (int i = 0; i < 3; i++) { held[i] = false; downFrame[i] = -1; }
            touches = new Touch[0];
            mousePosition = default;
            location = new LocationService();
        }
    }

    public sealed class Ping
    {
        volatile bool done;
        volatile int ms = -1;
        public Ping(string address)
        {
            System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    using (var p = new System.Net.NetworkInformation.Ping())
                    {
                        var r = p.Send(address, 2000);
                        if (r.Status == System.Net.NetworkInformation.IPStatus.Success) ms = (int)r.RoundtripTime;
                    }
                }
                catch (Exception) { }
                done = true;
            });
        }
        public bool isDone { get { return done; } }
        public int time { get { return done ? ms : -1; } }
    }

    public struct LayerMask
    {
        static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
        int mask;
        public int value { get { return mask; } set { mask = value; } }
        /// <summary>
        /// Only the built-in layer names in the table are known, so any user-defined layer name
        /// gives -1, where Unity finds it in the project's layer settings.
        /// </summary>
        public static int NameToLayer(string layerName) { int i = Array.IndexOf(names, layerName); return string.IsNullOrEmpty(layerName) ? -1 : i; }
    }

    public interface ISerializationCallbackReceiver { }

    public class PropertyAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : PropertyAttribute
    {
        public RangeAttribute(float min, float max) { }
    }
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { }
    }
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }
        /// <summary>
        /// Nothing reaches Java here: calls give default(T), or a fresh empty AndroidJavaObject
        /// when T is that type, where Unity calls into the Java runtime through JNI.
        /// </summary>
        static T Default<T>() { return typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)) ? (T)(object)new AndroidJavaObject(typeof(T).Name) : default; }
        public T Call<T>(string methodName, params object[] args) { return Default<T>(); }
        public void CallStatic(string methodName, params object[] args) { }
        public T CallStatic<T>(string methodName, params object[] args) { return Default<T>(); }
        public T GetStatic<T>(string fieldName) { return Default<T>(); }
        public void Dispose() { }
    }
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace Unity.Collections
{
    [AttributeUsage(AttributeTargets.Field)] public sealed class ReadOnlyAttribute : Attribute { }
}
