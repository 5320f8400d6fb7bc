/*
 * Drives the static Util helpers: string and date formatting, hierarchy search and cleanup, and
 * Lua-bound click, toggle and Spine callbacks. It also covers item fly animations, world-to-UI
 * projection and guide canvas sorting. Further tests check particle length, hashing and chunked
 * RSA, account format checks and platform paths. Lua tests start an interpreter with
 * TestEnv.StartLua and call a Lua function that registers handlers through Util. They then fire
 * Unity events and read Lua globals back with TestEnv.Lua. TestEnv.Reset returns a scratch
 * directory that the file tests write into.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using LuaFramework;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class UtilTests
{
    [Fact]
    public void StringHelpersSkipColourTagsAndCountTags()
    {
        TestEnv.Reset();
        string s = "ab<color=red>x</color>cd<color=blue>y</color>ef";
        // Index 3 resolves to 21, the final '>' of the first </color>. Index 25 resolves to 44,
        // the end of the second </color>. Index 5 comes back as it is.
        Assert.Equal(21, Util.GetStringColorIndex(s, 3));
        Assert.Equal(44, Util.GetStringColorIndex(s, 25));
        Assert.Equal(5, Util.GetStringColorIndex(s, 5));
        Assert.Equal(4, Util.GetChatLength(" [1]hi "));
        // The total of 4 means a and b count one each and the CJK character counts two.
        Assert.Equal(4, Util.GetCreateNameLength("ab中"));
        // [5] exceeds the limit 3 and becomes [3], while [2] is kept.
        Assert.Equal("hi[3] [2]", Util.CorrectInputText("hi[5] [2]", 3));
        // Uid returns the part after the underscore.
        Assert.Equal("1002", Util.Uid("s1_1002"));
    }

    [Fact]
    public void DateHelpersMeasureBetweenTheirArguments()
    {
        TestEnv.Reset();
        // The arguments are milliseconds: 1000090000 − 1000000000 = 90000 ms = 1 min 30 s. The
        // span comes back as a DateTime counted from year 1.
        Assert.Equal(new DateTime(1, 1, 1, 0, 1, 30), Util.FormatDateSpan(1000090000, 1000000000));
        Assert.Equal(90, Util.GetSecondsByString("2030-05-01 10:01:30", "2030-05-01 10:00:00"));
        // The result is the first time minus the second, so swapping the arguments flips the sign.
        Assert.Equal(-90, Util.GetSecondsByString("2030-05-01 10:00:00", "2030-05-01 10:01:30"));
        // Unpadded month, day and minute fields are accepted. The result is ticks / 10000,
        // milliseconds since year 1.
        Assert.Equal(new DateTime(2030, 5, 1, 10, 1, 30).Ticks / 10000, Util.ParseTicksByString("2030-5-1 10:1:30"));
        // TotalSeconds counts from the Unix epoch: one day after it is 86400.
        Assert.Equal(86400, Util.TotalSeconds(new DateTime(1970, 1, 2, 0, 0, 0, DateTimeKind.Utc)));
        // GetTime returns the current Unix time in milliseconds. The check allows five seconds
        // either way.
        Assert.InRange(Util.GetTime() - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), -5000, 5000);
    }

    [Fact]
    public void HierarchyHelpersFindReplaceAndClear()
    {
        TestEnv.Reset();
        var root = new GameObject("root");
        var a = new GameObject("a");
        a.transform.SetParent(root.transform);
        var b = new GameObject("b");
        b.transform.SetParent(a.transform);
        var t = new GameObject("t");
        t.transform.SetParent(b.transform);
        // FindTargetChild searches descendants at any depth by name but never matches the root
        // itself.
        Assert.Same(t, Util.FindTargetChild(root.transform, "t"));
        Assert.Null(Util.FindTargetChild(root.transform, "root"));
        // Child and Get take a slash-separated path relative to the given root.
        Assert.Same(t, Util.Child(root, "a/b/t"));
        Assert.Same(b.GetComponent<Transform>(), Util.Get<Transform>(root, "a/b"));

        // Adding a second AudioSource removes the first. After a frame the first compares equal to
        // null under Unity's destroyed-object check, and GetComponent returns the second.
        AudioSource first = Util.Add<AudioSource>(b);
        AudioSource second = Util.Add<AudioSource>(b);
        // The layer is applied down the whole tree: the great-grandchild t ends on layer 5,
        // Unity's built-in UI layer.
        Util.SetTransformLayer(root.transform, "UI");
        Host.RunFrame();
        Assert.True(first == null);
        Assert.Same(second, b.GetComponent<AudioSource>());
        Assert.Equal(5, t.layer);

        // ClearChild destroys the children, and the removal is visible after a frame.
        Util.ClearChild(root.transform);
        Host.RunFrame();
        Assert.Equal(0, root.transform.childCount);
    }

    [Fact]
    public void ClickAndToggleBindingsReachLua()
    {
        // The click handler stores the clicked object and counts calls in n. The toggle handler
        // stores the new value.
        var lua = TestEnv.StartLua(@"
function Bind(btn, tog)
  LuaFramework.Util.AddClick(btn, function(go) clicked = go; n = (n or 0) + 1 end)
  LuaFramework.Util.AddToggleClick(tog, function(on) toggled = on end)
end");
        var btn = new GameObject("btn", typeof(RectTransform));
        var tog = new GameObject("tog", typeof(RectTransform));
        Toggle toggle = tog.AddComponent<Toggle>();
        toggle.isOn = false;
        lua.CallFunction("Bind", btn, tog);
        ExecuteEvents.Execute(btn, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        // A pointer click flips the toggle from off to on, which reaches Lua as toggled = true.
        // Lua numbers come back as double, hence 1.0 for n.
        ExecuteEvents.Execute(tog, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        object[] r = TestEnv.Lua(lua, "return clicked, n, toggled");
        Assert.Same(btn, r[0]);
        Assert.Equal(1.0, r[1]);
        Assert.Equal(true, r[2]);

        // After ClearClick another click leaves n at 1, so the Lua handler is gone.
        Util.ClearClick(btn);
        ExecuteEvents.Execute(btn, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        Assert.Equal(1.0, TestEnv.Lua(lua, "return n")[0]);
    }

    [Fact]
    public void SpineHelperCallsLuaOnceWhenDone()
    {
        var lua = TestEnv.StartLua(@"
function Play(spine, loop)
  LuaFramework.Util.PlaySpineGraphic(spine, 'win', loop, function() won = (won or 0) + 1 end)
end");
        var go = new GameObject("view");
        var spine = go.AddComponent<Spine.Unity.SkeletonGraphic>();
        // The win animation lasts 0.5 s. The callback has not fired after 5 frames but has fired
        // once after 20.
        spine.animationDurations["win"] = 0.5f;
        lua.CallFunction("Play", go, false);
        Host.RunFrames(5);
        Assert.Null(TestEnv.Lua(lua, "return won")[0]);
        Host.RunFrames(15);
        Assert.Equal(1.0, TestEnv.Lua(lua, "return won")[0]);

        // a looping animation calls back at its first loop only, with no error at the later ones
        var errors = new List<string>();
        Application.LogCallback onLog = (text, stack, type) => { if (type == LogType.Exception) errors.Add(text); };
        Application.logMessageReceived += onLog;
        try
        {
            lua.CallFunction("Play", go, true);
            Host.RunFrames(60);
        }
        finally { Application.logMessageReceived -= onLog; }
        Assert.Equal(2.0, TestEnv.Lua(lua, "return won")[0]);
        Assert.Empty(errors);
    }

    [Fact]
    public void FlyItemsSendsEveryImageToTheTargetThenCallsBackOnce()
    {
        TestEnv.Reset();
        var content = new GameObject("content", typeof(RectTransform));
        var images = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            var img = new GameObject("coin" + i, typeof(RectTransform), typeof(Image));
            img.transform.SetParent(content.transform);
            images.Add(img);
        }
        var from = new GameObject("from");
        from.transform.position = new Vector3(100, 50, 0);
        int done = 0;
        // Three child images fly from the position of from to (300, 400). done stays 0 for two
        // frames, then reaches 1 once all three have arrived. Each image ends hidden at the
        // target.
        Util.FlyItems(content, from, new Vector2(300, 400), () => done++);
        Host.RunFrames(2);
        Assert.Equal(0, done);
        Host.RunFrames(20);
        Assert.Equal(1, done);
        foreach (var img in images)
        {
            Assert.False(img.activeSelf);
            Assert.Equal(new Vector2(300, 400), (Vector2)img.transform.position);
        }

        // under a content away from the origin the images still spread around the start
        content.transform.position = new Vector3(500, 0, 0);
        foreach (var img in images) img.SetActive(true);
        // Here no callback is passed, and 100 is the spread radius used in the checks below. After
        // 5 frames the middle image sits about 100 units from the start at 60°, within 2 units.
        // This holds even though content was moved to x 500.
        Util.FlyItems(content, from, new Vector2(300, 400), null, 0.1f, 100f);
        Host.RunFrames(5);
        Vector3 second = images[1].transform.position;
        Assert.InRange(second.x, 100 + 100 * Mathf.Cos(60 * Mathf.Deg2Rad) - 2, 100 + 100 * Mathf.Cos(60 * Mathf.Deg2Rad) + 2);
        Assert.InRange(second.y, 50 + 100 * Mathf.Sin(60 * Mathf.Deg2Rad) - 2, 50 + 100 * Mathf.Sin(60 * Mathf.Deg2Rad) + 2);
    }

    [Fact]
    public void WorldToUIHelpersFollowTheCameras()
    {
        TestEnv.Reset();
        var role = new GameObject("role") { tag = "RoleCamera" };
        role.AddComponent<Camera>();
        role.transform.position = new Vector3(0, 0, -10);
        var ui = new GameObject("ui") { tag = "UICamera" };
        Camera uiCam = ui.AddComponent<Camera>();
        uiCam.orthographic = true;
        uiCam.orthographicSize = 5;
        var target = new GameObject("label", typeof(RectTransform));
        // World3ToUI projects through the camera tagged RoleCamera and places the target in the
        // UICamera's world space. The offsets therefore scale by k, and z ends at 0.
        Util.World3ToUI(new Vector3(1, 2, 0), target.transform);
        // the role camera's 60° view is 10·tan30 high at the point's depth, the UI camera's is 5
        float k = 5f / (10f * Mathf.Tan(30f * Mathf.Deg2Rad));
        Vector3 p = target.transform.position;
        Assert.Equal(k, p.x, 3);
        Assert.Equal(2 * k, p.y, 3);
        Assert.Equal(0f, p.z);

        // a world point in the pop-up canvas's space goes through the main camera's screen
        var main = new GameObject("main") { tag = "MainCamera" };
        Camera mainCam = main.AddComponent<Camera>();
        main.transform.position = new Vector3(0, 0, -10);
        var pop = new GameObject("pop", typeof(RectTransform)) { tag = "PopCanvas" };
        pop.AddComponent<Canvas>();
        // The pop canvas sits at the screen centre, so WorldToScreenPoint yields the main camera's
        // screen position measured from that centre.
        pop.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        var point = new GameObject("point");
        point.transform.position = new Vector3(1, 2, 0);
        Vector3 screen = mainCam.WorldToScreenPoint(point.transform.position);
        Vector2 local = Util.WorldToScreenPoint(point.transform);
        Assert.Equal(screen.x - Screen.width / 2f, local.x, 3);
        Assert.Equal(screen.y - Screen.height / 2f, local.y, 3);
    }

    [Fact]
    public void GuideCanvasIsRaisedAndPutBack()
    {
        TestEnv.Reset();
        var panel = new GameObject("panel", typeof(RectTransform));
        Canvas canvas = panel.AddComponent<Canvas>();
        canvas.sortingOrder = 3;
        // With a Canvas already present, the call returns true, moving it to order 100 on layer
        // Guide. RemoveViewGuideCanvas restores the earlier order 3 and the Default layer.
        Assert.True(Util.SetViewGuideCanvas(panel, "Guide", 100, true));
        Assert.Equal(100, canvas.sortingOrder);
        Assert.Equal("Guide", canvas.sortingLayerName);
        Util.RemoveViewGuideCanvas(panel);
        Assert.Equal(3, canvas.sortingOrder);
        Assert.Equal("Default", canvas.sortingLayerName);

        var plain = new GameObject("plain", typeof(RectTransform));
        // Without a Canvas the call returns false, but it still adds a Canvas at order 100 and a
        // GraphicRaycaster. Removing the guide canvas destroys both, which shows after a frame.
        Assert.False(Util.SetViewGuideCanvas(plain, "Guide", 100, true));
        Assert.Equal(100, plain.GetComponent<Canvas>().sortingOrder);
        Assert.False(plain.GetComponent<GraphicRaycaster>() == null);
        Util.RemoveViewGuideCanvas(plain);
        Host.RunFrame();
        Assert.True(plain.GetComponent<Canvas>() == null && plain.GetComponent<GraphicRaycaster>() == null);
    }

    [Fact]
    public void ParticleLengthAndMaterialOffset()
    {
        TestEnv.Reset();
        var fx = new GameObject("fx");
        ParticleSystem a = fx.AddComponent<ParticleSystem>();
        a.loop = false;
        a.startDelay = 0.5f;
        var main = a.main;
        main.duration = 1f;
        a.startLifetime = 2f;
        var child = new GameObject("spark");
        child.transform.SetParent(fx.transform);
        ParticleSystem b = child.AddComponent<ParticleSystem>();
        b.loop = false;
        b.emissionRate = 0;
        b.startDelay = 1f;
        b.startLifetime = 3f;
        // The result 4 equals b's start delay plus lifetime, 1 + 3. a's delay, duration and
        // lifetime sum to only 3.5. Once any system loops, the length is −1.
        Assert.Equal(4f, Util.ParticleSystemLength(fx));
        b.loop = true;
        Assert.Equal(-1f, Util.ParticleSystemLength(fx));

        MeshRenderer r = fx.AddComponent<MeshRenderer>();
        r.sharedMaterial = new Material(Shader.Find("Standard"));
        // The two 0.25 shifts add up to an x offset of 0.5. That offset is the z component of
        // _MainTex_ST, Unity's scale-and-offset vector.
        Util.MoveMaterialOffsetX(r, 0.25f);
        Util.MoveMaterialOffsetX(r, 0.25f);
        Assert.Equal(0.5f, r.material.GetVector("_MainTex_ST").z);
    }

    [Fact]
    public void Md5AndChunkedRsa()
    {
        string dir = TestEnv.Reset();
        // md5 returns lowercase hex, and this is the standard MD5 digest of abc. md5file over a
        // file holding abc must match it.
        Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Util.md5("abc"));
        File.WriteAllText(dir + "/f.txt", "abc");
        Assert.Equal(Util.md5("abc"), Util.md5file(dir + "/f.txt"));

        using (RSA rsa = RSA.Create(1024))
        {
            string text = new string('x', 300);
            // A 1024-bit key with PKCS#1 v1.5 padding takes at most 117 bytes per block and gives
            // 128-byte blocks. So 300 ASCII bytes need three blocks, 384 bytes, which are
            // decrypted one 128-byte slice at a time and joined.
            byte[] cipher = Convert.FromBase64String(Util.GetRSAEnctrptBig(rsa.ExportSubjectPublicKeyInfoPem(), text));
            Assert.Equal(384, cipher.Length);
            var plain = new StringBuilder();
            for (int i = 0; i < cipher.Length; i += 128)
                plain.Append(Encoding.UTF8.GetString(rsa.Decrypt(cipher[i..(i + 128)], RSAEncryptionPadding.Pkcs1)));
            Assert.Equal(text, plain.ToString());

            // a key written on one line with \n escapes
            string oneLine = rsa.ExportSubjectPublicKeyInfoPem().Replace("\n", @"\n");
            // The key with literal \n sequences is still accepted, and the short text fits a
            // single block.
            Assert.Equal("hi", Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(Util.GetRSAEnctrpt(oneLine, "hi")), RSAEncryptionPadding.Pkcs1)));
        }
    }

    [Fact]
    public void MailAndPhoneChecksPickTheAccountKind()
    {
        TestEnv.Reset();
        Assert.True(Util.CheckMailFormat("a.b-c@mail.example.com"));
        // An address with no dot after @ fails, and so does one containing a space. Phone numbers
        // are 11 digits: 147 passes, 128 fails, and a | anywhere fails.
        Assert.False(Util.CheckMailFormat("a@b"));
        Assert.False(Util.CheckMailFormat("a b@c.com"));
        Assert.True(Util.CheckPhoneFormat("14712345678"));
        Assert.False(Util.CheckPhoneFormat("14|12345678"));
        Assert.False(Util.CheckPhoneFormat("12812345678"));
        // GetPIDWithAccount gives 3 for a mail address, 4 for a phone number and 1 for anything
        // else.
        Assert.Equal(3, Util.GetPIDWithAccount("a@b.com"));
        Assert.Equal(4, Util.GetPIDWithAccount("13812345678"));
        Assert.Equal(1, Util.GetPIDWithAccount("player1"));
    }

    [Fact]
    public void PathsFollowThePlatform()
    {
        string dir = TestEnv.Reset();
        // Before the platform is changed, DataPath lies under the scratch directory and content
        // under Assets/StreamingAssets.
        Assert.Equal(dir + "/luaframework/", Util.DataPath);
        Assert.Equal(dir + "/Assets/StreamingAssets/", Util.AppContentPath());
        // CheckRuntimeFile returns −1 when StreamingAssets/files.txt is absent. It returns −2 when
        // that file exists but nothing is in ToLua/Source/Generate, and 0 once both exist.
        Assert.Equal(-1, Util.CheckRuntimeFile());
        Directory.CreateDirectory(dir + "/Assets/StreamingAssets");
        File.WriteAllText(dir + "/Assets/StreamingAssets/files.txt", "");
        Assert.Equal(-2, Util.CheckRuntimeFile());
        Directory.CreateDirectory(AppConst.FrameworkRoot + "/ToLua/Source/Generate");
        File.WriteAllText(AppConst.FrameworkRoot + "/ToLua/Source/Generate/AWrap.cs", "");
        Assert.Equal(0, Util.CheckRuntimeFile());

        Application.platform = RuntimePlatform.Android;
        Assert.Equal(Application.persistentDataPath + "/luaframework/", Util.DataPath);
        Assert.Equal("jar:file://" + dir + "/Assets!/assets/", Util.AppContentPath());
        Assert.Equal("file://" + Util.DataPath, Util.GetRelativePath());
    }
}
