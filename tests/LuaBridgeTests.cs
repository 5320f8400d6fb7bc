/*
 * Checks the Lua bridge from both sides. Lua scripts reach C# statics, singletons, utilities,
 * enums and component types, and build C# delegates from Lua functions. C# calls Lua through
 * Util.CallMethod and gets each Lua return value back in an object array. Each test starts a fresh
 * state with TestEnv.StartLua and defines global Lua tables. It then checks the results either
 * through TestEnv.Lua chunks or on the C# objects.
 */
using System;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

public class LuaBridgeTests
{
    [Fact]
    public void LuaCallsPresentAndProjectWraps()
    {
        // M.child only forwards to Util.Child, so C# can reach it through Util.CallMethod by table
        // and function name.
        var lua = TestEnv.StartLua("M = {} function M.child(go, n) return LuaFramework.Util.Child(go, n) end");
        // Lua assigns LoginModel's static fields and reads them back. The number comes back to C#
        // as a double (42.0), while the C# field holds the int 42, so the assignment converts the
        // Lua number.
        var r = TestEnv.Lua(lua, @"
            LoginModel.pid = 42
            LoginModel.token = 'tk'
            local sf = ShieldFont.Instance
            return sf:CheckWords('hello'), rawequal(sf, ShieldFont.Instance), LoginModel.pid, LoginModel.token,
                LuaFramework.Util.md5('abc')");
        // The last value is the MD5 hex digest of 'abc'. The second value shows that two reads of
        // ShieldFont.Instance give the same userdata, since rawequal skips any __eq.
        Assert.Equal(new object[] { "hello", true, 42.0, "tk", "900150983cd24fb0d6963f7d28e17f72" }, r);
        Assert.Equal(42, LoginModel.pid);
        Assert.Equal("tk", LoginModel.token);

        var a = new GameObject("a");
        var b = new GameObject("b");
        b.transform.SetParent(a.transform);
        // b is parented under a, so looking up 'b' returns that same GameObject. A name with no
        // such child comes back as null in the first slot.
        Assert.Same(b, Util.CallMethod("M", "child", a, "b")[0]);
        Assert.Null(Util.CallMethod("M", "child", a, "none")[0]);
    }

    [Fact]
    public void DelegateFactoryRunsLuaFunction()
    {
        // UnityAction_int(M.add, M) binds M as the first argument, so each call runs M.add(M, v)
        // and updates M.n.
        var lua = TestEnv.StartLua(@"M = {n = 0}
            function M.add(self, v) self.n = self.n + v end
            function M.make()
                return UnityEngine.Events.UnityAction_int(function(v) M.got = v end),
                    UnityEngine.Events.UnityAction_int(M.add, M), System.Func_int_int(function(x) return x * 2 end)
            end");
        var r = Util.CallMethod("M", "make");
        ((UnityAction<int>)r[0])(7);
        var bound = (UnityAction<int>)r[1];
        bound(5);
        bound(4);
        Assert.Equal(14, ((Func<int, int>)r[2])(7));
        // M.got is 7 from the first delegate, and M.n is 0 + 5 + 4 = 9 after the two bound calls.
        // The Func doubled 7 to 14.
        Assert.Equal(new object[] { 7.0, 9.0 }, TestEnv.Lua(lua, "return M.got, M.n"));
    }

    [Fact]
    public void CallMethodReturnsWhatLuaReturned()
    {
        TestEnv.StartLua("M = {} function M.f(a, b) return a + b, a .. b end function M.id(x) return x end");
        // a + b gives the number 5 (a double on the C# side) and a .. b concatenates the digits to
        // '23'. Both return values land in the array in order.
        Assert.Equal(new object[] { 5.0, "23" }, Util.CallMethod("M", "f", 2, 3));
        var go = new GameObject("x");
        Assert.Same(go, Util.CallMethod("M", "id", go)[0]);
        // An absent function, or an absent table, makes CallMethod return null rather than an
        // empty array.
        Assert.Null(Util.CallMethod("M", "none"));
        Assert.Null(Util.CallMethod("Nope", "f"));
    }

    [Fact]
    public void LuaPassesAnEffectModeByName()
    {
        // The enum member crosses from Lua by name, and SetUIEffect applies it to the UIEffect on
        // the passed object.
        var lua = TestEnv.StartLua("function Gray(go) LuaFramework.Util.SetUIEffect(go, Coffee.UIEffects.EffectMode.Grayscale) end");
        var effect = new GameObject("icon").AddComponent<Coffee.UIEffects.UIEffect>();
        lua.CallFunction("Gray", effect.gameObject);
        Assert.Equal(Coffee.UIEffects.EffectMode.Grayscale, effect.effectMode);
    }

    [Fact]
    public void BindBuildsTheModuleTree()
    {
        // A component userdata's metatable is its class table. The BoxCollider check uses rawget,
        // so it passes only if that class table is stored in the UnityEngine table itself once an
        // instance has been pushed.
        var lua = TestEnv.StartLua("T = {} function T.check(cam, box) return getmetatable(cam) == UnityEngine.Camera, " +
            "getmetatable(box) == rawget(UnityEngine, 'BoxCollider') end");
        var go = new GameObject("g");
        Assert.Equal(new object[] { true, true }, Util.CallMethod("T", "check", go.AddComponent<Camera>(), go.AddComponent<BoxCollider>()));
        // Each expression is wrapped as 'return (e) and true', so any truthy result becomes true
        // while nil or false stays falsy, and the message names the failing one. The last two
        // entries must stay in this order: MeshRenderer is absent from the raw UnityEngine table
        // until its first read, then stored there.
        foreach (var e in new[] {
            "UIHelper and UnityEngine.UI.Text and UnityEngine.EventSystems.UI == nil and UnityEngine.Text == nil",
            "UnityEngine.UI.Slider.SliderEvent and UnityEngine.UI.LoopScrollRect.ActionScrollCellRefresh",
            "UnityEngine.Events.UnityAction_int and UnityEngine.Video.VideoPlayer.EventHandler and UnityEngine.Camera.CameraCallback",
            "LuaFramework.Util and UnityEngine.LuaFramework == nil and LuaFramework.ParticleEffectMgr.EffectGameObject",
            "System.Collections.Generic['Dictionary<string,string>'].KeyCollection and WhiteCat.Tween.Tweener.TweenAnimation and System.WhiteCat == nil",
            "UnityKit.UI.Image.CircleImage and iTween.EaseType and LongPressEvent.OnPressDown ~= UILongPressButton.OnPressDown",
            "Coffee.UIEffects.UIEffect and LongPressEvent.OnPressDown and rawget(_G, 'OnPressDown') == nil",
            "type(System.Action(function() end)) == 'userdata'",
            "rawget(UnityEngine, 'MeshRenderer') == nil",
            "UnityEngine.MeshRenderer and rawget(UnityEngine, 'MeshRenderer') == UnityEngine.MeshRenderer" })
            Assert.True(TestEnv.Lua(lua, "return (" + e + ") and true")[0] is true, e);
    }
}
