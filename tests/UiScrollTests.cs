/*
 * Exercises the scrolling and movement UI components by stepping frames with Host. The tests cover
 * refilling pooled cells, snapping a cell to the view centre, automatic back-and-forth looping, a
 * counting text scroller, tweened moves, viewport letterboxing and sort orders. Carousel builds
 * the shared scroll view. Every test calls TestEnv.Reset before it builds objects. The tests that
 * watch Unity's log unsubscribe their handler before asserting.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityKit.Utility;
using Xunit;

public class UiScrollTests
{
    // a 300-wide view whose content grid has 100-wide cells 10 apart, filled by a PoolScroll
    static (PoolScroll, PoolCenterOnChild, RectTransform) Carousel(int count)
    {
        // The view stays inactive while its components are attached and configured. It is switched
        // back on just before RefillCells runs.
        var view = UiTestKit.Rect("view", null, 300, 100);
        view.gameObject.SetActive(false);
        var content = UiTestKit.Rect("content", view, 0, 100);
        var grid = content.gameObject.AddComponent<GridLayoutGroup>();
        // With 100-wide cells and 10 spacing, cell i starts at x = 110·i, so the cell centres sit
        // at 50, 160 and 270. Centring cell 2 in the 300-wide view (centre 150) moves the content
        // to 150 − 270 = −120.
        grid.spacing = new Vector2(10, 0);
        view.gameObject.AddComponent<ScrollRect>().content = content;
        var pool = view.gameObject.AddComponent<PoolScroll>();
        pool.content = content;
        var prefab = UiTestKit.Rect("cell", null, 100, 100).gameObject;
        // The prefab is kept inactive. The pool creates the cells from it and names them newitem0,
        // newitem1 and so on, as the first test shows.
        prefab.SetActive(false);
        pool.prefabSource = new LoopScrollPrefabSource { prefabItem = prefab };
        pool.totalCount = count;
        var center = view.gameObject.AddComponent<PoolCenterOnChild>();
        center.poolScroll = pool;
        view.gameObject.SetActive(true);
        // Filling once here means Carousel returns with cells already laid out for count items.
        pool.RefillCells();
        return (pool, center, content);
    }

    [Fact]
    public void PoolScrollRefillsAndReusesCells()
    {
        TestEnv.Reset();
        // The carousel starts with zero items, so every cell touched by the first refill below is
        // newly created.
        var (pool, _, content) = Carousel(0);
        var log = new List<string>();
        pool.ActionOnCellRefresh += (t, i, isNew) => log.Add(t.name + (isNew ? "+" : ""));
        pool.ActionOnRefillCells += n => log.Add("n" + n);
        pool.totalCount = 3;
        pool.RefillCells();
        pool.totalCount = 2;
        pool.RefillCells();
        // Growing to 3 creates three cells, each marked + as new, and then reports n3. Shrinking
        // to 2 refreshes the first two existing cells without creating any, then reports n2. So
        // cell refreshes fire before the refill event.
        Assert.Equal(new[] { "newitem0+", "newitem1+", "newitem2+", "n3", "newitem0", "newitem1", "n2" }, log);
        // The surplus third cell is not destroyed. It stays a child of content and is only
        // deactivated.
        Assert.Equal(3, content.childCount);
        Assert.Equal(new[] { true, true, false }, System.Array.ConvertAll(new[] { 0, 1, 2 }, i => content.GetChild(i).gameObject.activeSelf));
    }

    [Fact]
    public void PoolCenterOnChildCentresChosenOrNearestCell()
    {
        TestEnv.Reset();
        var (_, center, content) = Carousel(3);
        var centred = new List<int>();
        int moved = 0;
        center.onCenter += i => centred.Add(i);
        center.OnCenterMoved += () => moved++;

        // Index 2 has its centre at 270 against the view centre of 150, so the content settles at
        // −120. OnCenterMoved fires once for the whole animated move.
        center.MoveToIndex(2);
        Host.RunFrames(40);
        Assert.Equal(-120f, content.localPosition.x, 1);
        Assert.Equal(1, moved);

        // Placing the content at −40 puts the cell centres at 10, 120 and 230. When the drag ends,
        // the nearest to 150 is cell 1 at 120, so the content settles at −40 + 30 = −10.
        content.localPosition = new Vector3(-40, 0, 0);
        center.OnDrag(null);
        center.OnEndDrag(null);
        Host.RunFrames(40);
        Assert.Equal(-10f, content.localPosition.x, 1);
        // MoveNext and MoveLast return the index they centre: first 2, then back to 1. Together
        // with the earlier moves, onCenter sees 2, 1, 2, 1.
        Assert.Equal(2, center.MoveNext());
        Assert.Equal(1, center.MoveLast());
        Assert.Equal(new[] { 2, 1, 2, 1 }, centred);
    }

    [Fact]
    public void LoopListMoveBouncesBetweenEnds()
    {
        // The first run uses three cells, and the loop centres 1, 2, 1, 0, 1 over roughly five
        // 90-frame steps. The second run uses one cell: nothing gets centred, and no exception may
        // be logged.
        foreach (int count in new[] { 3, 1 })
        {
            TestEnv.Reset();
            var errors = new List<string>();
            Application.LogCallback onLog = (m, s, t) => { if (t == LogType.Exception) errors.Add(m); };
            Application.logMessageReceived += onLog;
            var (_, center, content) = Carousel(count);
            var centred = new List<int>();
            center.onCenter += i => centred.Add(i);
            var loop = content.parent.gameObject.AddComponent<LoopListMove>();
            loop.scrollRect = content.parent.GetComponent<ScrollRect>();
            loop.centerOnChild = center;
            Host.RunFrames(5 * 90 + 5);
            Assert.Equal(count == 3 ? new[] { 1, 2, 1, 0, 1 } : new int[0], centred);
            Application.logMessageReceived -= onLog;
            Assert.Empty(errors);
        }
    }

    [Fact]
    public void TextScrollToolCountsUpAndScrollsToCell()
    {
        TestEnv.Reset();
        // SetChangeNumValue starts counting the Text up to 100. SetUpDownScrollTargetNum(3) starts
        // a vertical scroll that ends at anchored y 285.
        var text = new GameObject("num").AddComponent<Text>();
        var tool = text.gameObject.AddComponent<TextScrollTool>();
        tool.SetChangeNumValue(100);
        tool.SetUpDownScrollTargetNum(3);
        Host.RunFrames(6);
        int shown = int.Parse(text.text);
        float y = text.rectTransform.anchoredPosition.y;
        // After 6 frames the number is partway (30–45) and y lies strictly between start and end.
        // The count reaches 100 ten frames later, but the scroll needs the extra 120 frames to
        // land exactly on (0, 285).
        Assert.InRange(shown, 30, 45);
        Assert.InRange(y, 1f, 284f);
        Host.RunFrames(10);
        Assert.Equal("100", text.text);
        Host.RunFrames(120);
        Assert.Equal(new Vector2(0, 285), text.rectTransform.anchoredPosition);
    }

    [Fact]
    public void UIMoveToolReachesEndAndCallsBack()
    {
        TestEnv.Reset();
        var cam = new GameObject("UICamera").AddComponent<Camera>();
        cam.tag = "UICamera";
        cam.orthographic = true;
        cam.orthographicSize = 360;
        cam.transform.position = new Vector3(0, 0, -100);
        var rect = UiTestKit.Rect("panel", null, 100, 100);
        var obj = new GameObject("model");
        int done = 0;

        // After one frame the panel has covered a fifth of the path to (100, 50).
        UIMoveTool.CreateMoveLine(rect.gameObject, new Vector3(100, 50, 0), 0.2f, false, () => done++);
        Host.RunFrame();
        Assert.Equal(new Vector2(20, 10), rect.anchoredPosition);
        Host.RunFrames(60);
        Assert.Equal(new Vector3(100, 50, 0), rect.anchoredPosition3D);
        // This is the same call with the flag set true, returning the panel to zero. Each finished
        // move invokes its callback once, so done ends at 3.
        UIMoveTool.CreateMoveLine(rect.gameObject, Vector3.zero, 0.1f, true, () => done++);
        Host.RunFrames(60);
        Assert.Equal(Vector2.zero, rect.anchoredPosition);
        // CreateMove3DLine moves the object's world transform.position, not an anchored position.
        UIMoveTool.CreateMove3DLine(obj, new Vector3(1, 2, 3), 0.1f, false, () => done++);
        Host.RunFrames(60);
        Assert.Equal(new Vector3(1, 2, 3), obj.transform.position);
        Assert.Equal(3, done);
    }

    [Fact]
    public void MoveViewToolsFollowsTweenUpdates()
    {
        TestEnv.Reset();
        var rect = UiTestKit.Rect("view", null, 10, 10);
        rect.gameObject.AddComponent<MoveViewTools>();
        // MoveViewTools takes tween values through an OnUpdate message. Only x and y reach the
        // anchored position, and z becomes 0.
        rect.gameObject.SendMessage("OnUpdate", new Vector3(5, 6, 7));
        Assert.Equal(new Vector3(5, 6, 0), rect.anchoredPosition3D);
    }

    [Fact]
    public void CameraViewportLetterboxesTallScreensToDesignAspect()
    {
        // A 1280×720 screen keeps the full viewport. A 720×1600 screen gets 10% bars top and
        // bottom, leaving 0.8 × 1600 = 1280 rows for a 720×1280 view.
        var cases = new[] { (1280, 720, new Rect(0, 0, 1, 1)), (720, 1600, new Rect(0, 0.1f, 1, 0.8f)) };
        foreach (var (w, h, want) in cases)
        {
            TestEnv.Reset();
            Screen.width = w;
            Screen.height = h;
            // No Camera is added explicitly. It is present on the object once CameraViewport is
            // added.
            var cam = new GameObject("cam").AddComponent<CameraViewport>().GetComponent<Camera>();
            Assert.Equal(want.y, cam.rect.y, 3);
            Assert.Equal(want.height, cam.rect.height, 3);
        }
    }

    [Fact]
    public void UIDepthSortsCanvasOrRenderers()
    {
        TestEnv.Reset();
        // The UI target gets a Canvas with overrideSorting and its order. The target with isUI
        // false gets no Canvas; its order goes to renderers below it, including the child
        // MeshRenderer.
        var ui = new GameObject("ui").AddComponent<UIDepth>();
        ui.order = 7;
        var model = new GameObject("model").AddComponent<UIDepth>();
        model.order = 3;
        model.isUI = false;
        var child = new GameObject("part").AddComponent<MeshRenderer>();
        child.transform.SetParent(model.transform);
        // One frame lets both components apply the orders that were set after AddComponent.
        Host.RunFrame();
        var canvas = ui.GetComponent<Canvas>();
        Assert.True(canvas.overrideSorting);
        Assert.Equal(7, canvas.sortingOrder);
        Assert.Equal(3, child.sortingOrder);
        Assert.Null(model.GetComponent<Canvas>());
    }
}
