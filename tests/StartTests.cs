/*
 * Runs the example project's start-up from beginning to end and checks the result. Each test
 * copies the example assets into a fresh temporary folder and builds the scene objects the start
 * needs. It then runs 60 frames and reads three things: the loading messages a recorder view
 * received, the log, and the loading panel. The three cases are a first start with extraction, a
 * second start on the same folders after one Lua file is changed, and a start with two preload
 * bundles removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LuaFramework;
using UnityEngine;
using Xunit;

public class StartTests
{
    /// <summary>
    /// In Awake it registers every loading message name the tests look for. The tests compare Seen
    /// against exact lists, so StartDownload or StartPreLoad arriving within the 60 frames would
    /// fail them.
    /// </summary>
    class StartRecorder : View
    {
        public readonly List<string> Seen = new List<string>();
        void Awake()
        {
            RegisterMessage(this, new List<string> { "StartExtractLua", "UpdateLua", "StartExtract", "UpdateExtract",
                "StartCheckLocalResource", "UpdateCheckLocalResource", "NoNeedDownload", "StartDownload", "StartPreLoad" });
        }
        public override void OnMessage(IMessage message) { Seen.Add(message.Name); }
    }

    /// <summary>
    /// Both starts end with this check phase: StartCheckLocalResource, six UpdateCheckLocalResource
    /// and NoNeedDownload, eight messages in all.
    /// </summary>
    static readonly string[] Check = new[] { "StartCheckLocalResource" }
        .Concat(Enumerable.Repeat("UpdateCheckLocalResource", 6)).Concat(new[] { "NoNeedDownload" }).ToArray();

    /// <summary>
    /// Copies every file under the output's ExampleAssets into the new folder's Assets, keeping
    /// relative paths, after TestEnv.Reset has cleared the engine and facade.
    /// </summary>
    static string CopyExample()
    {
        string dir = TestEnv.Reset();
        string from = Path.Combine(AppContext.BaseDirectory, "ExampleAssets");
        foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            string to = Path.Combine(dir, "Assets", Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(to));
            File.Copy(file, to);
        }
        return dir;
    }

    // The example's scene on the folders of dir, then frames; returns the messages seen, the log and the loading panel.
    static (List<string> seen, List<string> log, Transform panel) Start(string dir)
    {
        Application.dataPath = dir + "/Assets";
        Application.persistentDataPath = dir + "/Persistent";
        new GameObject("MainCanvas", typeof(Canvas)).tag = "MainCanvas";
        new GameObject("PopCanvas", typeof(Canvas)).tag = "PopCanvas";
        // The recorder is added before Main, so its Awake has registered the names before Main's
        // component exists.
        StartRecorder recorder = new GameObject("Recorder").AddComponent<StartRecorder>();
        new GameObject("Main").AddComponent<Main>();
        List<string> log = new List<string>();
        Application.LogCallback onLog = (condition, stack, type) => log.Add(condition);
        Application.logMessageReceived += onLog;
        try { Host.RunFrames(60); }
        finally { Application.logMessageReceived -= onLog; }
        return (recorder.Seen, log, GameObject.FindWithTag("MainCanvas").transform.Find("LoadingPanel"));
    }

    [Fact]
    public void StartRunsLoadingMessagesInOrderAndEndsInLuaMain()
    {
        var (seen, log, panel) = Start(CopyExample());

        string[] extract = new[] { "StartExtractLua", "UpdateLua", "StartExtract" }
            .Concat(Enumerable.Repeat("UpdateExtract", 5)).ToArray();
        Assert.Equal(extract.Concat(Check), seen);
        Assert.Equal("100%", panel.Find("Progress/Text").GetComponent<UnityEngine.UI.Text>().text);
        Assert.False(panel.Find("Progress").gameObject.activeSelf);
        Assert.Contains("Lua Main() started", log);
        Assert.True(File.Exists(Util.DataPath + "shield.unity3d"));
    }

    [Fact]
    public void SecondStartSkipsExtractionAndRetakesChangedFiles()
    {
        string dir = CopyExample();
        Start(dir);
        // This call only clears the engine and facade. Its new folder goes unused, because Start
        // points the data paths back at dir, where the first run's files remain.
        TestEnv.Reset();
        File.WriteAllText(dir + "/luaframework/lua/Main.lua", "error('changed')");

        var (seen, log, _) = Start(dir);

        // The second start sends no extraction messages and goes straight to the check.
        Assert.Equal(Check, seen);
        Assert.Contains("resource missing or changed: lua/Main.lua", log);
        // Main.lua under dir/luaframework was overwritten with a script that raises an error. Lua
        // still starting means the changed file was taken again before Main ran.
        Assert.Contains("Lua Main() started", log);
    }

    [Fact]
    public void MissingPreloadBundlesStillStartLua()
    {
        string dir = CopyExample();
        // With these two bundles gone, the test only expects the panel hidden and Lua started; it
        // checks no message order.
        File.Delete(dir + "/Assets/StreamingAssets/login.unity3d");
        File.Delete(dir + "/Assets/StreamingAssets/netloading.unity3d");

        var (_, log, panel) = Start(dir);

        Assert.False(panel.Find("Progress").gameObject.activeSelf);
        Assert.Contains("Lua Main() started", log);
    }
}
