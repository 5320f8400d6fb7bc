// The host: it plays Unity's role for the first scene and runs frames.
using System;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static int Main(string[] args)
    {
        int frames = args.Length > 0 ? int.Parse(args[0]) : 60;
        // The Assets copied next to the program, so nothing is written into the repository.
        string dir = AppContext.BaseDirectory.TrimEnd('/', '\\').Replace('\\', '/');
        Application.dataPath = dir + "/Assets";
        Application.persistentDataPath = dir + "/Persistent";
        // The game's servers are looked for on this machine (stubs/Server), never at the fixed addresses.
        AppConst.SocketAddress = "127.0.0.1";
        AppConst.ChatSocketAddress = "127.0.0.1";

        // The first scene.
        new GameObject("MainCanvas", typeof(Canvas)).tag = "MainCanvas";
        new GameObject("PopCanvas", typeof(Canvas)).tag = "PopCanvas";
        new GameObject("ParticleEffectMgr").AddComponent<ParticleEffectMgr>();
        new GameObject("PhoneLocationUtil").AddComponent<PhoneLocationUtil>();
        new GameObject("SdkMsgRecver").AddComponent<SdkMsgRecver>();
        new GameObject("Main").AddComponent<Main>();

        string shown = null;
        Text progress = null;
        for (int i = 0; i < frames; i++)
        {
            Host.RunFrame();
            if (progress == null)
            {
                GameObject text = GameObject.Find("LoadingPanel/Progress/Text");
                if (text != null) progress = text.GetComponent<Text>();
            }
            if (progress != null && progress.text != shown && progress.text.Length > 0)
            {
                shown = progress.text;
                Console.WriteLine("loading " + shown);
            }
        }
        return 0;
    }
}
