using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using LuaFramework;
using UnityEngine;
using Xunit;

// The stand-in engine and the program's singletons are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Puts the engine, the facade and the folders back to a fresh start under a new temporary folder.
/// </summary>
static class TestEnv
{
    public static string Reset()
    {
        Host.Reset();
        typeof(AppFacade).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        string dir = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir + "/Assets");
        Application.dataPath = dir + "/Assets";
        Application.persistentDataPath = dir + "/Persistent";
        return dir;
    }

    /// <summary>
    /// A fresh start with a LuaManager registered as the start registers it, running the given
    /// Main.lua (from Util.DataPath/lua, where the taken resources go).
    /// </summary>
    public static LuaManager StartLua(string mainLua)
    {
        Reset();
        Directory.CreateDirectory(Util.DataPath + "lua");
        File.WriteAllText(Util.DataPath + "lua/Main.lua", mainLua + "\nfunction Run(code) return assert(load(code))() end\n");
        LuaManager lua = new GameObject("GameManager").AddComponent<LuaManager>();
        AppFacade.Instance.AddManager(ManagerName.Lua, lua);
        lua.InitStart();
        return lua;
    }

    /// <summary>The results of a Lua chunk run in the manager's state.</summary>
    public static object[] Lua(LuaManager lua, string chunk)
    {
        return lua.CallFunction("Run", chunk);
    }

    /// <summary>Runs frames, in real time, until done is true or ms milliseconds have passed.</summary>
    public static void Until(Func<bool> done, int ms = 5000)
    {
        var sw = Stopwatch.StartNew();
        while (!done() && sw.ElapsedMilliseconds < ms) { Host.RunFrame(); Thread.Sleep(2); }
    }
}
