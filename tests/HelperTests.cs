/*
 * Checks the game's helper classes end to end against the stub engine. Several tests start a Lua
 * state with TestEnv.StartLua, defining Lua tables that the C# side calls back into, then read Lua
 * globals back through TestEnv.Lua. Others advance the scene frame by frame with Host.RunFrame or
 * Host.RunFrames, so that Start, Update and delayed work get to run. Results are read from
 * PlayerPrefs, from files under Util.DataPath and from UI components whose private fields the
 * tests set with reflection or UiTestKit.Set.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using LuaFramework;
using LuaPerfect;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class HelperTests
{
    [Fact]
    public void SaveChatToolReadsAChatBackForItsUidOnly()
    {
        // The Lua callback records each call as uid|bSelf followed by key=value pairs, reading
        // keys and values from index 0 up to count - 1.
        var lua = TestEnv.StartLua(@"
BigChatCtrl = { got = {} }
function BigChatCtrl.LoadChatCacheOver(uid, bSelf, keys, values, count)
  local row = uid .. '|' .. bSelf
  for i = 0, count - 1 do row = row .. '|' .. keys[i] .. '=' .. values[i] end
  table.insert(BigChatCtrl.got, row)
end");
        object[] r = TestEnv.Lua(lua, @"
local chat = LuaFramework.SaveChatTool.Instance
chat:SetChatMessageCacheByUid(1001, {{isSelf = true, msg = {text = 'hi=there'}}, {isSelf = false, msg = {text = 'yo'}}})
chat:GetChatMessageCacheByUid(1002)
chat:GetChatMessageCacheByUid(1001)
return table.concat(BigChatCtrl.got, ';'), chat:IsHaveChatMessageCache(1002)");
        // Only uid 1001 produces a row, so reading 1002, which was never set, calls back nothing.
        // isSelf true and false arrive as bSelf 1 and 2, and the text 'hi=there' comes back whole
        // as the value of key text.
        Assert.Equal("1001|1|text=hi=there;1001|2|text=yo", r[0]);
        Assert.Equal(false, r[1]);
        // the same folder in every run
        Assert.True(File.Exists(Util.DataPath + "7c4b842b1b310dd8731838d46f8f8199/1001"));
    }

    [Fact]
    public void ShieldFontMasksListedWordsOnly()
    {
        TestEnv.Reset();
        Directory.CreateDirectory(Util.DataPath);
        File.WriteAllText(Util.DataPath + "shield.unity3d", "{\"shield\":\"zorp,qux,,blimfa\"}");
        AppFacade.Instance.AddManager(ManagerName.Resource, new GameObject("GameManager").AddComponent<ResourceManager>());
        // Clearing the static singleton field makes Instance build a new ShieldFont, which then
        // reads the shield file written just above.
        typeof(ShieldFont).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        ShieldFont.Instance.Init();
        // Frames are run before CheckWords so that anything Init loads across frames is in place.
        Host.RunFrames(2);
        // Each listed word found inside the text is replaced by one star per letter, so azorpb
        // gives a****b and quxx gives ***x. blim stays because only the whole word blimfa is
        // listed, and the empty entry between the two commas masks nothing.
        Assert.Equal("a****b ***x blim", ShieldFont.Instance.CheckWords("azorpb quxx blim"));
        Assert.Equal("plain", ShieldFont.Instance.CheckWords("plain"));
    }

    [Fact]
    public void GameSettingsSurviveANewPlayerPrefsLoad()
    {
        TestEnv.Reset();
        // These are the defaults before anything is saved: background music at 0.5 and vibration
        // on.
        Assert.Equal(0.5f, GameSettingUtils.GetBgmSoundValue());
        Assert.Equal(1, GameSettingUtils.GetIsOpenVibrate());
        GameSettingUtils.SaveLastAccount(1, "neo", "s3cret+pw");
        // The asserts below map these arguments to vibrate 0, sound 1, background music 0.25 and
        // effect 0.75; the last argument, 0.1, is not checked.
        GameSettingUtils.SaveSettingValue(false, true, 0.25f, 0.75f, 0.1f);
        GameSettingUtils.SaveRoomId(7);
        // The cache is dropped so that the reads below must come from what was saved rather than
        // from values held in memory.
        PlayerPrefs.DropCache();
        Assert.Equal(0, GameSettingUtils.GetIsOpenVibrate());
        Assert.Equal(1, GameSettingUtils.GetIsOpenSound());
        Assert.Equal(0.25f, GameSettingUtils.GetBgmSoundValue());
        Assert.Equal(0.75f, GameSettingUtils.GetEffectSoundValue());
        Assert.Equal(7, GameSettingUtils.GetRoomId());
        Assert.Equal("s3cret+pw", GameSettingUtils.GetLastLoginPassword());
        // The password, plus sign included, must come back unchanged from the getter, yet it must
        // not appear as plain text in the stored pref.
        Assert.DoesNotContain("s3cret", PlayerPrefs.GetString("lastPassword", ""));
    }

    [Fact]
    public void SdkMessagesRouteToLua()
    {
        var lua = TestEnv.StartLua(@"
SDKManager = {}
function SDKManager.OnIosLogin(token, openid, unionid) login = token .. ',' .. openid .. ',' .. unionid end
function SDKManager.OnJavaVideoMsg(t) video = t end");
        var sdk = new GameObject("SdkMsgRecver");
        sdk.AddComponent<SdkMsgRecver>();
        // With funcId 1 and no unionid in the JSON, OnIosLogin receives the string 'unionid' as
        // its third argument, as the assert shows.
        sdk.SendMessage("OnJavaMsg", "{\"funcId\":1,\"access_token\":\"tk\",\"openid\":\"op\"}");
        Assert.Equal("tk,op,unionid", TestEnv.Lua(lua, "local l = login; login = nil; return l")[0]);
        // Without a funcId this message does not reach OnIosLogin, so login stays nil. The video
        // message's "3" arrives in Lua as the number 3.0.
        sdk.SendMessage("OnJavaMsg", "{\"access_token\":\"x\",\"openid\":\"y\",\"unionid\":\"z\"}");
        sdk.SendMessage("OnJavaVideoMsg", "3");
        Assert.Equal(new object[] { null, 3.0 }, TestEnv.Lua(lua, "return login, video"));
    }

    [Fact]
    public void PingToolReportsATimeForLocalhost()
    {
        var lua = TestEnv.StartLua("");
        TestEnv.Lua(lua, "PingTool.Instance:CheckPing('127.0.0.1', function(ms) pinged = ms end)");
        object ms = null;
        // the ping runs in real time while its coroutine waits in frame time
        for (int i = 0; i < 200 && ms == null; i++)
        {
            Thread.Sleep(10);
            Host.RunFrame();
            ms = TestEnv.Lua(lua, "return pinged")[0];
        }
        // The loop allows at most 200 rounds of 10 ms, about 2 s. If the callback never fires, ms
        // stays null and the unboxing cast throws, failing the test.
        Assert.InRange((double)ms, 0, 2000);
    }

    [Fact]
    public void LoginModelKeepsTheAnonymousAccount()
    {
        TestEnv.Reset();
        // Before any account is set, the anonymous account is the device's unique identifier.
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, LoginModel.GetAnonymousAcount());
        string pw = LoginModel.GetAnonymousPassword();
        // A generated password is exactly eight lowercase hex digits.
        Assert.Matches("^[0-9a-f]{8}$", pw);
        // nothing stored: each call draws anew, with nothing taken from the device id
        Assert.NotEqual(1, Enumerable.Range(0, 4).Select(i => LoginModel.GetAnonymousPassword().Substring(0, 4)).Distinct().Count());
        // After an account is set, both getters return the stored pair. The stored pref must not
        // hold the password as plain text.
        LoginModel.SetAnonymouseACount("guest42", pw);
        Assert.Equal("guest42", LoginModel.GetAnonymousAcount());
        Assert.Equal(pw, LoginModel.GetAnonymousPassword());
        Assert.DoesNotContain(pw, PlayerPrefs.GetString("ANONYMOUS_PASSWORD", ""));
    }

    [Fact]
    public void LoginModelBuildsThePostForEachStep()
    {
        TestEnv.Reset();
        // Step 2 appends "auth" to the base URL. Step 8 has no endpoint and gives null.
        Assert.Equal("http://h/auth", LoginModel.SplicingURL("http://h/", 2));
        Assert.Null(LoginModel.SplicingURL("http://h/", 8));
        // For step 2 the phone number gets a "+86_" prefix, and the seed and password pass through
        // unchanged.
        var d = LoginModel.SplicingContent(2, "13812345678", 4, 9, "seed", "pw");
        Assert.Equal("+86_13812345678", d["passport"]);
        Assert.Equal("seed", d["seed_id"]);
        Assert.Equal("pw", d["password"]);
        Assert.Equal("zh", d["lang"]);
        Assert.Equal("20098", d["gssid"]);
        // clientinfo is base64 that decodes to a whole number of 128-byte blocks.
        Assert.Equal(0, Convert.FromBase64String(d["clientinfo"]).Length % 128);
        // Step 3 with an email address adds no gssid entry.
        Assert.False(LoginModel.SplicingContent(3, "a@b.com", 3, 3).ContainsKey("gssid"));
        // JoinCommonValue appends "&clientinfo=" to the query it is given. That value must be
        // URL-escaped, with no raw +, / or =, and once unescaped it decodes to 128-byte blocks as
        // well.
        string info = LoginModel.JoinCommonValue("a=1&").Split("&clientinfo=")[1];
        Assert.DoesNotMatch("[+/=]", info);
        Assert.Equal(0, Convert.FromBase64String(Uri.UnescapeDataString(info)).Length % 128);
    }

    [Fact]
    public void LocalDicFillsAnInstantiatedLabelFromLua()
    {
        TestEnv.StartLua("i18n = {}\nfunction i18n.GetLocalization(id) return 'txt:' .. id end");
        var template = new GameObject("label", typeof(RectTransform), typeof(Text));
        template.GetComponent<Text>().text = "authored";
        template.AddComponent<LocalDic>().m_dicID = " title ";
        var copy = UnityEngine.Object.Instantiate(template);
        // The id " title " is trimmed to "title" before the lookup. Only the clone made by
        // Instantiate gets the localized text; the template keeps its authored text.
        Assert.Equal("txt:title", copy.GetComponent<Text>().text);
        Assert.Equal("authored", template.GetComponent<Text>().text);
    }

    [Fact]
    public void CSharpCallLuaCallsTheNamedFunction()
    {
        var lua = TestEnv.StartLua("Mod = {}\nfunction Mod.Hit() hits = (hits or 0) + 1 end");
        // The argument names the Lua table and the function, separated by a comma. One call leaves
        // hits at 1, which comes back as the double 1.0.
        new GameObject("caller").AddComponent<Core.UI.CSharpCallLua>().CallMethod("Mod,Hit");
        Assert.Equal(1.0, TestEnv.Lua(lua, "return hits")[0]);
    }

    [Fact]
    public void BroadcastScrollsEachMessageAcrossInTurn()
    {
        TestEnv.Reset();
        var bar = new GameObject("broadcast", typeof(RectTransform));
        var label = new GameObject("txt", typeof(RectTransform), typeof(Text));
        label.transform.SetParent(bar.transform);
        var text = label.GetComponent<Text>();
        var bm = bar.AddComponent<BroadcastMessage>();
        UiTestKit.Set(bm, "_txt", text);
        // One frame is run first so the broadcast component has started before any message is
        // sent.
        Host.RunFrame();
        Util.ShowMessage("hello");
        Util.ShowMessage("second");
        Host.RunFrame();
        Assert.True(text.enabled);
        Assert.Equal("hello", text.text);
        // A message starts right of the screen's centre and scrolls left from there.
        float x = ((RectTransform)label.transform).anchoredPosition.x;
        Assert.True(x > Screen.width / 2f);
        Host.RunFrames(30);
        // Thirty frames move the label 100 units left, checked to one decimal place.
        Assert.Equal(x - 100f, ((RectTransform)label.transform).anchoredPosition.x, 1);
        Host.RunFrames(400);
        // The messages are shown one at a time. After 400 frames the first has scrolled past and
        // the second shows; after another 400 the queue is empty and the text is disabled.
        Assert.Equal("second", text.text);
        Host.RunFrames(400);
        Assert.False(text.enabled);
    }

    [Fact]
    public void EllipsisKeepsWhatFits()
    {
        TestEnv.Reset();
        var go = new GameObject("name", typeof(RectTransform), typeof(Text));
        ((RectTransform)go.transform).sizeDelta = new Vector2(70, 14);
        var text = go.GetComponent<Text>();
        UIHelper.SetTextWithEllipsis(text, "abcdefghijklmno");
        Assert.Equal("abcdefghi…", text.text);
        UIHelper.SetTextWithEllipsis(text, "abc");
        Assert.Equal("abc", text.text);
        ((RectTransform)go.transform).sizeDelta = new Vector2(70, 0);
        // With height 0 no line fits, so only the ellipsis is left even for a short string.
        UIHelper.SetTextWithEllipsis(text, "abc");
        Assert.Equal("…", text.text);
    }

    [Fact]
    public void LogViewShowsEachLogAsARowAndClears()
    {
        TestEnv.Reset();
        // LogView is looked up by name in the assembly that holds ShieldFont, then added by type.
        Type type = typeof(ShieldFont).Assembly.GetType("Consolation.LogView");
        var root = new GameObject("LogView", typeof(RectTransform));
        var content = new GameObject("Content", typeof(RectTransform));
        content.transform.SetParent(root.transform);
        var clear = new GameObject("ClearBtn", typeof(RectTransform), typeof(Button));
        clear.transform.SetParent(content.transform);
        var rows = new GameObject("Rows", typeof(RectTransform));
        rows.transform.SetParent(content.transform);
        var temple = new GameObject("Row", typeof(RectTransform), typeof(Text));
        Component view = root.AddComponent(type);
        UiTestKit.Set(view, "temple", temple.GetComponent<Text>());
        UiTestKit.Set(view, "textParent", rows.transform);
        UiTestKit.Set(view, "content", content);
        Host.RunFrame();
        Debug.Log("hello");
        Debug.LogError("bad");
        // Each log adds one row under Rows, and an error row is coloured red.
        Assert.Equal(2, rows.transform.childCount);
        Text second = rows.transform.GetChild(1).GetComponent<Text>();
        Assert.Equal("bad", second.text);
        Assert.Equal(Color.red, second.color);
        // A simulated click on the clear button hides the rows rather than destroying them.
        ExecuteEvents.Execute(clear, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        Assert.False(second.gameObject.activeSelf);
        Debug.Log("again");
        // The next log reuses the first row, while the second row stays hidden.
        Assert.Equal("again", rows.transform.GetChild(0).GetComponent<Text>().text);
        Assert.False(second.gameObject.activeSelf);
        UiTestKit.Set(view, "restrictLogCount", true);
        UiTestKit.Set(view, "maxLogs", 2);
        Debug.Log("x");
        Debug.Log("y");
        // With the cap of 2, logging x and y creates no third row, and the first row now holds x.
        Assert.Equal(2, rows.transform.childCount);
        Assert.Equal("x", rows.transform.GetChild(0).GetComponent<Text>().text);
    }

    [Fact]
    public void ObjectCacheGivesOneIdPerObject()
    {
        ObjectCache.ClearAll();
        var o = new object();
        // null gets id 0. Ids for new objects start at 1 and count up, and saving the same object
        // again returns its existing id.
        Assert.Equal(0, ObjectCache.SaveObject(null));
        int id = ObjectCache.SaveObject(o);
        Assert.Equal(1, id);
        Assert.Equal(id, ObjectCache.SaveObject(o));
        Assert.Equal(2, ObjectCache.SaveObject("b"));
        Assert.Same(o, ObjectCache.GetObject(id));
        // An id that was never handed out gives null, and ClearAll drops every stored object.
        Assert.Null(ObjectCache.GetObject(9));
        ObjectCache.ClearAll();
        Assert.Null(ObjectCache.GetObject(id));
    }

    [Fact]
    public void EnvironmentUpdaterAppliesTheSkyColourEachFrame()
    {
        TestEnv.Reset();
        EnvironmentUpdater.SetAmbientSkyColor(Color.red);
        Host.RunFrame();
        // No EnvironmentUpdater is placed by the test here, yet after one frame the colour still
        // reaches RenderSettings.
        Assert.Equal(Color.red, RenderSettings.ambientSkyColor);

        // an updater already in the scene is the one coloured
        TestEnv.Reset();
        var scene = new GameObject("Environment").AddComponent<EnvironmentUpdater>();
        EnvironmentUpdater.SetAmbientSkyColor(Color.yellow);
        Host.RunFrame();
        // The colour is stored in that updater's skyGradient and copied to RenderSettings on the
        // frame.
        Assert.Equal(Color.yellow, scene.skyGradient);
        Assert.Equal(Color.yellow, RenderSettings.ambientSkyColor);
    }

    [Fact]
    public void DeviceCallsWithoutADeviceFallBack()
    {
        TestEnv.Reset();
        Assert.Equal("", PhoneInfoTools.GetDeviceIMEI());
        Assert.Equal("", PhoneInfoTools.GetDevicePhoneNumber());
        string gps = null;
        PingTool.Instance.GetDeviceGPS((lat, lng) => gps = lat + "|" + lng);
        // Without a device the GPS callback is still called, with latitude and longitude that both
        // print as empty, which gives "|".
        Assert.Equal("|", gps);
    }
}
