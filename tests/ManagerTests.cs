/*
 * Covers three things: LuaComponent attaching, finding and removing Lua tables on GameObjects,
 * pooled particle effects played from Lua, and DestroySelf's delayed destroy. Time advances with
 * Host.RunFrame and Host.RunFrames. StartEffects must follow TestEnv.StartLua, because it
 * registers the resource and pool managers on the Lua manager's object. It also creates the
 * ParticleEffectMgr, writes the effect bundle as JSON, and stores the effect manager in the Lua
 * global fx that the Play and Move chunks use.
 */
using System.IO;
using LuaFramework;
using UnityEngine;
using UnityKit.Utility;
using Xunit;

public class ManagerTests
{
    [Fact]
    public void LuaComponentGetFindsWhatAddMadeAndRemoveDestroysIt()
    {
        // class() makes a table that is its own __index, with New building instances. Foo records
        // the object its Awake received and, on OnDestroy, stores itself in removed.
        LuaManager lua = TestEnv.StartLua(@"
LC = LuaFramework.LuaComponent
local function class() local c = {} c.__index = c c.New = function(cls) return setmetatable({}, cls) end return c end
Foo, Bar, Baz = class(), class(), class()
function Foo:Awake(go) self.go = go end
function Foo:OnDestroy(go) removed = self end
function Attach(go) target = go foo = LC.Add(go, Foo) bar = LC.Add(go, Bar) end
");
        GameObject go = new GameObject("Hero");
        lua.CallFunction("Attach", go);
        // rawequal checks that Get returns the very tables Add returned. Baz was never added, so
        // Get gives nil, and foo.go == target shows Add ran Awake with the object.
        Assert.Equal(new object[] { true, true, true, true }, TestEnv.Lua(lua,
            "return rawequal(LC.Get(target, Foo), foo), rawequal(LC.Get(target, Bar), bar), LC.Get(target, Baz) == nil, foo.go == target"));

        TestEnv.Lua(lua, "LC.Remove(target, Foo)");
        // Removal completes only after a frame. Then OnDestroy has run on foo, Foo is gone and Bar
        // stays, leaving a single LuaComponent on the object.
        Host.RunFrame();
        Assert.Equal(new object[] { true, true, true }, TestEnv.Lua(lua,
            "return rawequal(removed, foo), LC.Get(target, Foo) == nil, rawequal(LC.Get(target, Bar), bar)"));
        Assert.Single(go.GetComponents<LuaComponent>());
    }

    static ObjectPoolManager StartEffects(LuaManager lua)
    {
        GameObject mgr = lua.gameObject;
        AppFacade.Instance.AddManager(ManagerName.Resource, mgr.AddComponent<ResourceManager>());
        ObjectPoolManager pools = mgr.AddComponent<ObjectPoolManager>();
        AppFacade.Instance.AddManager(ManagerName.ObjectPool, pools);
        new GameObject("Effects").AddComponent<ParticleEffectMgr>();
        // Spark carries a ParticleSystem component, while Smoke has only a name.
        File.WriteAllText(Util.DataPath + "effect.unity3d",
            "{\"Spark\":{\"name\":\"Spark\",\"components\":[\"UnityEngine.ParticleSystem\"]},\"Smoke\":{\"name\":\"Smoke\"}}");
        TestEnv.Lua(lua, "fx = LuaFramework.ParticleEffectMgr.Instance");
        return pools;
    }

    [Fact]
    public void EffectPlayedAgainIsTakenFromItsPoolAndReleasedBackToIt()
    {
        LuaManager lua = TestEnv.StartLua(@"
function Play(name) return fx:PlayParticleEffect('effect', name, 0, 0.1, 0.05, nil, {x = 1, y = 2, z = 3}) end
");
        ObjectPoolManager pools = StartEffects(lua);
        // Play returns the EffectGameObject at once. Its effect stays null until the load finishes
        // two frames later, when the effect appears active at the Lua position (1, 2, 3).
        var first = (ParticleEffectMgr.EffectGameObject)TestEnv.Lua(lua, "return Play('Spark')")[0];
        Assert.Null(first.effect);
        Host.RunFrames(2);
        GameObject spark = first.effect;
        Assert.True(spark.activeSelf);
        Assert.Equal(new Vector3(1, 2, 3), spark.transform.position);
        // Five frames later the effect is inactive and a pool named after it exists, so the effect
        // was released into that pool.
        Host.RunFrames(5);
        Assert.False(spark.activeSelf);
        Assert.True(pools.IsHasPool("Spark"));

        // A replay takes the pooled object instead of loading a new one.
        var again = (ParticleEffectMgr.EffectGameObject)TestEnv.Lua(lua, "return Play('Spark')")[0];
        Assert.Same(spark, again.effect);
        Host.RunFrames(7);

        // two plays of one effect in the same frame: both load, the second finds the pool the first made
        var a = (ParticleEffectMgr.EffectGameObject)TestEnv.Lua(lua, "return Play('Smoke')")[0];
        var b = (ParticleEffectMgr.EffectGameObject)TestEnv.Lua(lua, "return Play('Smoke')")[0];
        // Both Smoke plays got distinct objects, both ended inactive, and each of two Gets yields
        // one of them.
        Host.RunFrames(8);
        Assert.True(a.effect != null && b.effect != null && a.effect != b.effect);
        Assert.False(a.effect.activeSelf || b.effect.activeSelf);
        Assert.Contains(pools.Get("Smoke"), new[] { a.effect, b.effect });
        Assert.Contains(pools.Get("Smoke"), new[] { a.effect, b.effect });
    }

    [Fact]
    public void MovingEffectPlayedAgainFromItsPoolIsShown()
    {
        LuaManager lua = TestEnv.StartLua(@"
function Move() fx:PlayEffectMove('effect', 'Spark', {x = 0, y = 0, z = 0}, {x = 1, y = 0, z = 0}, 5, function(go) fly = go end) end
");
        ObjectPoolManager pools = StartEffects(lua);
        lua.CallFunction("Move");
        // Thirty frames let the first flight finish and its object return to the pool. The second
        // Move then calls back during the call itself, with the pooled object active at the start
        // point (0, 0, 0).
        Host.RunFrames(30);
        Assert.True(pools.IsHasPool("Spark"));
        lua.CallFunction("Move");
        var fly = (GameObject)TestEnv.Lua(lua, "return fly")[0];
        Assert.True(fly.activeSelf);
        Assert.Equal(Vector3.zero, fly.transform.position);
    }

    [Fact]
    public void DestroySelfDestroysItsObjectAfterItsDelay()
    {
        TestEnv.Reset();
        AppFacade.Instance.AddManager(ManagerName.Task, new GameObject("GameManager").AddComponent<TaskManager>());
        GameObject go = new GameObject("Hit");
        go.AddComponent<DestroySelf>().DestroyCurrentSelf();
        // The object survives 58 frames and is gone by frame 62, so the delay ends between them. A
        // destroyed Unity object compares equal to null.
        Host.RunFrames(58);
        Assert.True(go != null);
        Host.RunFrames(4);
        Assert.True(go == null);
    }
}
