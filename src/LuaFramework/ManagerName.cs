/*
 * Names of the framework's managers as constants, so code that looks a manager up by name shares a
 * single spelling.
 */
namespace LuaFramework {
    public class ManagerName {
        public const string Lua = "LuaManager";
        public const string Game = "GameManager";
        /// <summary>
        /// Note that Timer maps to "TimeManager", not "TimerManager".
        /// </summary>
        public const string Timer = "TimeManager";
        public const string Sound = "SoundManager";
        public const string Panel = "PanelManager";
        //网络管理器
        public const string Network = "NetworkManager";
        //原始资源加载管理
        public const string Resource = "ResourceManager";
        //子线程管理器
        public const string Thread = "ThreadManager";
        //对象池管理器
        public const string ObjectPool = "ObjectPoolManager";
        //任务管理器
        public const string Task = "TaskManager";
        //网络加载界面管理器
        public const string NetLoading = "NetLoadingManager";
        //FxClickManager
        public const string FxClick = "FxClickManager";
    }
}
