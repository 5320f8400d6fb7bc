// Stand-in for ToLua's extras (LuaProfiler, LuaInjectionStation, InjectType): types only. Not ToLua's code.
public static class LuaProfiler { }

namespace LuaInterface
{
    public static class LuaInjectionStation { }

    public enum InjectType { }
}
