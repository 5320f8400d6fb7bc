using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// Owns the one Lua state. Until InitStart has run, CallFunction finds nothing and returns
    /// null.
    /// </summary>
    public class LuaManager : Manager
    {
        private LuaState lua;

        /// <summary>
        /// Creates and binds the state, runs Main.lua and calls its global Main(). Runs once; a
        /// second call does nothing.
        /// </summary>
        public void InitStart()
        {
            if (lua != null) return;
            lua = new LuaState();
            // A path added later is searched first: the project's Lua folder, then the taken
            // resources.
            lua.AddSearchPath(Util.DataPath + "lua/");
            lua.AddSearchPath(LuaConst.luaDir);
            LuaBinder.Bind(lua);
            lua.DoFile("Main.lua");
            CallFunction("Main");
        }

        /// <summary>
        /// Calls a global or dotted function such as "Network.OnSocket" and returns its results;
        /// null when there is no such function.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args)
        {
            if (lua == null) return null;
            LuaFunction func = lua.GetFunction(funcName);
            if (func == null) return null;
            try
            {
                return func.Invoke(args);
            }
            finally
            {
                func.Dispose();
            }
        }

        public void LuaGC()
        {
            if (lua != null) lua.Collect();
        }

        void OnDestroy()
        {
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
        }
    }
}
