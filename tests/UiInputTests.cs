/*
 * Tests pointer-driven UI components by sending EventSystem events straight to objects with
 * UiTestKit.Send and running frames in between, so press durations are counted in frames.
 * UiTestKit also builds RectTransforms and sets serialized fields by reflection for the other UI
 * test classes. Components attached from Lua report into Lua tables, which the tests read with
 * TestEnv.Lua. FixedRaycaster returns a fixed list of hits, so click pass-through can be checked
 * without any geometry.
 */
using System.Collections.Generic;
using System.Reflection;
using Eliminate.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityKit.Utility;
using Xunit;

static class UiTestKit
{
    public static PointerEventData Ptr(float x = 0, float y = 0)
    {
        // Builds a left-button event by default, so components that ignore other buttons still
        // react.
        return new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left, position = new Vector2(x, y) };
    }

    public static PointerEventData Send<T>(GameObject go, ExecuteEvents.EventFunction<T> f, PointerEventData d = null) where T : IEventSystemHandler
    {
        // Each send gets a fresh event unless one is passed in; passing one lets a test set its
        // button, position or raycast first.
        d = d ?? Ptr();
        ExecuteEvents.Execute(go, d, f);
        return d;
    }

    // what the inspector would set
    public static void Set(object o, string field, object v)
    {
        // If the name does not resolve, GetField returns null and SetValue throws.
        o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, v);
    }

    public static RectTransform Rect(string name, Transform parent, float w, float h, float x = 0, float y = 0)
    {
        var rt = new GameObject(name, typeof(RectTransform)).GetComponent<RectTransform>();
        // With worldPositionStays false, the size and position given are kept as local values; a
        // null parent leaves the rect at the root.
        rt.SetParent(parent, false);
        rt.sizeDelta = new Vector2(w, h);
        rt.anchoredPosition = new Vector2(x, y);
        return rt;
    }
}

public class UiInputTests
{
    class ClickLog : MonoBehaviour, IPointerClickHandler
    {
        public int clicks;
        public void OnPointerClick(PointerEventData e) { clicks++; }
    }

    class FixedRaycaster : BaseRaycaster
    {
        public List<GameObject> hits = new List<GameObject>();
        public override Camera eventCamera { get { return null; } }
        public override void Raycast(PointerEventData e, List<RaycastResult> r)
        {
            // Returns every listed object in list order, whatever the pointer position, with this
            // raycaster as the module.
            foreach (var g in hits) r.Add(new RaycastResult { gameObject = g, module = this });
        }
    }

    [Fact]
    public void LongPressButtonFiresOnceAndReleaseGivesNoClick()
    {
        TestEnv.Reset();
        var go = new GameObject("btn");
        var b = go.AddComponent<UILongPressButton>();
        var log = new List<string>();
        b.OnPressDownHanlder = (e, o) => log.Add("down");
        b.OnLongPressHanlder = o => log.Add("long");
        b.OnClickHanlder = o => log.Add("click");
        b.OnPressUpHanlder = (e, o) => log.Add("up");
        Host.RunFrame();

        UiTestKit.Send(go, ExecuteEvents.pointerDownHandler);
        // Five frames held are short of the long-press threshold, so only the down callback has
        // run.
        Host.RunFrames(5);
        Assert.Equal(new[] { "down" }, log);
        Host.RunFrames(20);
        UiTestKit.Send(go, ExecuteEvents.pointerUpHandler);
        // After 25 frames held, long has fired once, and the release reports up with no click.
        Assert.Equal(new[] { "down", "long", "up" }, log);

        log.Clear();
        UiTestKit.Send(go, ExecuteEvents.pointerDownHandler);
        Host.RunFrames(3);
        UiTestKit.Send(go, ExecuteEvents.pointerUpHandler);
        Host.RunFrames(20);
        // Released after 3 frames: click is logged before up, and no long press follows in the
        // next 20 frames.
        Assert.Equal(new[] { "down", "click", "up" }, log);
    }

    [Fact]
    public void LongPressEventFromLuaCountsOnlyWhileSelected()
    {
        var lua = TestEnv.StartLua("got = {}\nfunction Hook(go) LongPressEvent.AddLongPress(go, function(b) got[#got + 1] = tostring(b) end) end");
        var es = new GameObject("EventSystem").AddComponent<EventSystem>();
        var go = new GameObject("btn");
        lua.CallFunction("Hook", go);
        Host.RunFrame();

        UiTestKit.Send(go, ExecuteEvents.pointerDownHandler);
        Host.RunFrames(30);
        // Holding for 30 frames while the button is not the EventSystem's selection reports
        // nothing at all.
        Assert.Equal(0.0, TestEnv.Lua(lua, "return #got")[0]);
        es.SetSelectedGameObject(go);
        Host.RunFrames(20);
        // 20 frames after the button is selected, still nothing is reported.
        Assert.Equal("", TestEnv.Lua(lua, "return table.concat(got, ',')")[0]);
        Host.RunFrames(6);
        UiTestKit.Send(go, ExecuteEvents.pointerUpHandler);
        // Within 26 frames of selection the press reports true one or more times, and the release
        // reports false last.
        Assert.Matches("^(true,)+false$", (string)TestEnv.Lua(lua, "return table.concat(got, ',')")[0]);
    }

    [Fact]
    public void PointerHandlerTellsClickDoubleClickAndLongPress()
    {
        var lua = TestEnv.StartLua("log = {}\nfunction Hook(go)\n local P = Eliminate.Core.UI.PointerHandler\n P.AddClick(go, function(o) last = o log[#log + 1] = 'click' end)\n P.AddLongClick(go, function(b) log[#log + 1] = 'long:' .. tostring(b) end)\nend");
        var go = new GameObject("cell");
        lua.CallFunction("Hook", go);
        var h = go.GetComponent<PointerHandler>();
        int dbl = 0;
        h.onDbClick.AddListener(o => dbl++);
        // Returns the Lua log joined by spaces and empties it, so each assertion sees only new
        // entries.
        System.Func<object> Log = () => TestEnv.Lua(lua, "local s = table.concat(log, ' ') log = {} return s")[0];
        Host.RunFrame();

        // single click: reported only after the double-click window
        UiTestKit.Send(go, ExecuteEvents.pointerDownHandler);
        UiTestKit.Send(go, ExecuteEvents.pointerUpHandler);
        UiTestKit.Send(go, ExecuteEvents.pointerClickHandler);
        Host.RunFrames(5);
        // The release is reported at once as long:false, while the click waits: it is absent after
        // 5 frames and present by 15.
        Assert.Equal("long:false", Log());
        Host.RunFrames(10);
        Assert.Equal("click", Log());
        Assert.Same(go, TestEnv.Lua(lua, "return last")[0]);

        // double click: no single click
        UiTestKit.Send(go, ExecuteEvents.pointerClickHandler);
        Host.RunFrames(3);
        // Two clicks 3 frames apart make one double click and no single click. No down or up was
        // sent, so no long entries appear either.
        UiTestKit.Send(go, ExecuteEvents.pointerClickHandler);
        Host.RunFrames(20);
        Assert.Equal(1, dbl);
        Assert.Equal("", Log());

        // long press: fires once past the threshold; its click is dropped
        UiTestKit.Send(go, ExecuteEvents.pointerDownHandler);
        // 25 frames held is not yet a long press. By 40 frames it has fired once as long:true; the
        // release gives long:false, and the click after it is dropped.
        Host.RunFrames(25);
        Assert.Equal("", Log());
        Host.RunFrames(15);
        UiTestKit.Send(go, ExecuteEvents.pointerUpHandler);
        UiTestKit.Send(go, ExecuteEvents.pointerClickHandler);
        Host.RunFrames(20);
        Assert.Equal("long:true long:false", Log());

        // right button is ignored
        var right = UiTestKit.Ptr();
        right.button = PointerEventData.InputButton.Right;
        // A right-button click reports nothing, even after the double-click window.
        UiTestKit.Send(go, ExecuteEvents.pointerClickHandler, right);
        Host.RunFrames(20);
        Assert.Equal("", Log());
    }

    [Fact]
    public void DragItemEventPassesEachDragStep()
    {
        TestEnv.Reset();
        var go = new GameObject("item");
        var d = go.AddComponent<DragItmeEvent>();
        var log = new List<string>();
        d.OnBeginDragItemHanlder = e => log.Add("begin" + e.position.x);
        d.OnDragItemHanlder = e => log.Add("drag" + e.position.x);
        d.OnDropItemHanlder = e => log.Add("drop" + e.position.x);
        d.OnEndDragItemHanlder = e => log.Add("end" + e.position.x);
        UiTestKit.Send(go, ExecuteEvents.beginDragHandler, UiTestKit.Ptr(1));
        UiTestKit.Send(go, ExecuteEvents.dragHandler, UiTestKit.Ptr(2));
        UiTestKit.Send(go, ExecuteEvents.dropHandler, UiTestKit.Ptr(3));
        UiTestKit.Send(go, ExecuteEvents.endDragHandler, UiTestKit.Ptr(4));
        // Each event carries its own x, so the log shows each handler got the event it was sent
        // with.
        Assert.Equal(new[] { "begin1", "drag2", "drop3", "end4" }, log);
    }

    [Fact]
    public void PenetrateClickPassesToHitsBelowUpToFirstButton()
    {
        TestEnv.Reset();
        var overlay = new GameObject("overlay");
        var pen = overlay.AddComponent<PenetrateClick>();
        // FixedRaycaster returns the hits in this order: overlay, BgMask, A, B (which has a
        // Button), C.
        var names = new[] { "BgMask", "A", "B", "C" };
        var logs = new List<ClickLog>();
        var ray = new GameObject("raycaster").AddComponent<FixedRaycaster>();
        ray.hits.Add(overlay);
        foreach (var n in names)
        {
            var g = new GameObject(n);
            logs.Add(g.AddComponent<ClickLog>());
            if (n == "B") g.AddComponent<Button>();
            ray.hits.Add(g);
        }
        var data = UiTestKit.Ptr();
        data.pointerCurrentRaycast = new RaycastResult { gameObject = overlay, module = ray };

        UiTestKit.Send(overlay, ExecuteEvents.pointerClickHandler, data);
        // BgMask is skipped and A and B get the click. Passing stops at B, the first hit with a
        // Button, so C gets none.
        Assert.Equal(new[] { 0, 1, 1, 0 }, logs.ConvertAll(l => l.clicks));
        pen.IsPenetrate(false);
        UiTestKit.Send(overlay, ExecuteEvents.pointerClickHandler, data);
        // After IsPenetrate(false) the same click passes nothing on, and every count stays the
        // same.
        Assert.Equal(new[] { 0, 1, 1, 0 }, logs.ConvertAll(l => l.clicks));
    }

    [Fact]
    public void DragToRotateTurnsTargetByDragDistance()
    {
        TestEnv.Reset();
        var model = new GameObject("model").transform;
        model.localEulerAngles = new Vector3(0, 10, 0);
        var go = new GameObject("pad");
        var rot = go.AddComponent<DragToRotate>();
        UiTestKit.Set(rot, "_rotateSpeed", 2f);
        rot.SetRotateTransform(model);
        UiTestKit.Send(go, ExecuteEvents.beginDragHandler, UiTestKit.Ptr(100));
        UiTestKit.Send(go, ExecuteEvents.dragHandler, UiTestKit.Ptr(110));
        UiTestKit.Send(go, ExecuteEvents.dragHandler, UiTestKit.Ptr(130));
        // Worked example: the drag moves 30 px right in total (10 then 20, or 130 minus the
        // begin's 100). At speed 2 that is 60 degrees, taking y from 10 to -50, which reads back
        // as 310. So a rightward drag lowers y.
        Assert.Equal(310f, model.localEulerAngles.y, 2);
    }

    [Fact]
    public void MouseClickOnColliderReachesLuaThroughRoleCamera()
    {
        var lua = TestEnv.StartLua("log = {}\nfunction Hook(box, ball)\n LuaFramework.LuaClick.Add(box, 'RoleCamera', function() log[#log + 1] = 'box' end)\n" +
            " LuaFramework.LuaComponent.Add(ball, {New = function(c) return {OnClick = function(self) log[#log + 1] = 'ball' end} end})\nend");
        var cam = new GameObject("cam") { tag = "RoleCamera" }.AddComponent<Camera>();
        var box = new GameObject("box").AddComponent<BoxCollider>();
        box.transform.position = new Vector3(0, 0, 10);
        box.transform.localScale = new Vector3(2, 2, 2);
        var ball = new GameObject("ball").AddComponent<SphereCollider>();
        ball.transform.position = new Vector3(4, 0, 12);
        lua.CallFunction("Hook", box.gameObject, ball.gameObject);
        Host.RunFrame();
        // A click is one frame with the button pressed and one with it released, with the mouse
        // over the given screen point.
        System.Action<Vector3> Click = p => { Input.mousePosition = p; Input.SetMouseButton(0, true); Host.RunFrame(); Input.SetMouseButton(0, false); Host.RunFrame(); };

        // The box sits at z 10 and is scaled 2, so it spans -1 to 1 in x and y. The point (0.9,
        // 0.9, 9) lies on its near face, so the box's LuaClick callback runs.
        Click(cam.WorldToScreenPoint(new Vector3(0.9f, 0.9f, 9)));
        // The ball's centre hits the SphereCollider, which calls OnClick on the table that New
        // returned.
        Click(cam.WorldToScreenPoint(ball.transform.position));
        // The point (2, 0, 10) is past the box's x edge at 1, and the ray to it stays far from the
        // ball at x 4, so nothing is logged.
        Click(cam.WorldToScreenPoint(new Vector3(2, 0, 10)));
        Assert.Equal("box,ball", TestEnv.Lua(lua, "return table.concat(log, ',')")[0]);
    }
}
