namespace LuaFramework
{
    // Managers that only Lua sees (through their wraps); the C# side calls no member of them.
    public class SoundManager : Manager
    {
    }

    public class TimerManager : Manager
    {
    }

    public class ThreadManager : Manager
    {
    }

    public class FxClickManager : Manager
    {
        public bool IsCloseFxClick { get; set; }
    }
}
