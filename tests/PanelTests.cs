/*
 * Tests PanelManager as driven from Lua: creating panels from JSON bundles, showing, hiding and
 * closing them, preloading behind the loading indicator, animated close and hide, and button
 * clicks bound through LuaBehaviour. Every test first calls Start. It puts the resource and panel
 * managers on the Lua manager's object, creates canvases tagged MainCanvas and PopCanvas, writes
 * one bundle per panel, and stores the panel manager in Lua as panelMgr. The Ctrl tables log each
 * callback, so tests compare callback order through Log() while frames advance with
 * Host.RunFrames.
 */
using System.IO;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PanelTests
{
    // Every <name>Ctrl callback appends "<name>.<callback>" to a log that Log() returns and clears.
    const string Ctrls = @"
log = {}
function Use(pm) panelMgr = pm end
for _, n in ipairs({'Bag', 'Shop', 'ResourceLoading'}) do
  local t = {}
  for _, f in ipairs({'OnCreate', 'OnShow', 'UpdateView', 'OnHide', 'OnDestroy'}) do
    t[f] = function(go) log[#log + 1] = n .. '.' .. f end
  end
  _G[n .. 'Ctrl'] = t
end
function Log() local s = table.concat(log, ' ') log = {} return s end
function Bind(l, b) lb, btn = l, b lb:AddClick(btn, function(go) clicked = go end) end
";

    /// <summary>
    /// Set by Start; normal panels end up under canvas and the loading indicator under popCanvas.
    /// </summary>
    LuaManager lua;
    PanelManager pm;
    Transform canvas, popCanvas;

    void Start()
    {
        lua = TestEnv.StartLua(Ctrls);
        GameObject mgr = lua.gameObject;
        AppFacade.Instance.AddManager(ManagerName.Resource, mgr.AddComponent<ResourceManager>());
        pm = mgr.AddComponent<PanelManager>();
        AppFacade.Instance.AddManager(ManagerName.Panel, pm);
        GameObject c = new GameObject("Canvas", typeof(RectTransform)) { tag = "MainCanvas" };
        GameObject p = new GameObject("PopCanvas", typeof(RectTransform)) { tag = "PopCanvas" };
        canvas = c.transform;
        popCanvas = p.transform;
        // Each bundle is named by the lowercased panel name, e.g. 'bag.unity3d' holding 'BagPanel'
        // with one Button child that carries Image and Button.
        foreach (string n in new[] { "Bag", "Shop", "ResourceLoading" })
            File.WriteAllText(Util.DataPath + n.ToLower() + ".unity3d", "{\"" + n + "Panel\":{\"name\":\"" + n + "Panel\","
                + "\"components\":[\"UnityEngine.RectTransform\"],\"children\":[{\"name\":\"Button\",\"components\":[\"UnityEngine.UI.Image\",\"UnityEngine.UI.Button\"]}]}}");
        lua.CallFunction("Use", pm);
    }

    object Run(string chunk)
    {
        object[] r = TestEnv.Lua(lua, chunk);
        // Returns the chunk's first value, or null when the chunk returns none.
        return r != null && r.Length > 0 ? r[0] : null;
    }

    string Log() { return (string)Run("return Log()"); }

    GameObject CreateBag()
    {
        // Loading takes two frames; the panel then sits under the main canvas as 'BagPanel'.
        Run("panelMgr:CreatePanel('Bag', false, nil, nil)");
        Host.RunFrames(2);
        return canvas.Find("BagPanel").gameObject;
    }

    [Fact]
    public void CreatePanelCallsTheControllerOnceAndDoesNotInstantiateTwice()
    {
        Start();
        GameObject bag = CreateBag();
        // A first create runs OnCreate, OnShow and UpdateView in that order and adds a
        // LuaBehaviour.
        Assert.Equal("Bag.OnCreate Bag.OnShow Bag.UpdateView", Log());
        Assert.True(bag.activeSelf);
        Assert.NotNull(bag.GetComponent<LuaBehaviour>());

        // Creating an existing panel skips OnCreate and adds no second copy.
        Run("panelMgr:CreatePanel('Bag', false, nil, nil)");
        Host.RunFrames(2);
        Assert.DoesNotContain("OnCreate", Log());
        Assert.Equal(1, canvas.childCount);

        // two calls in one frame, both while the bundle is loading
        Run("panelMgr:CreatePanel('Shop', false, nil, nil) panelMgr:CreatePanel('Shop', false, nil, nil)");
        Host.RunFrames(2);
        Assert.Equal("Shop.OnCreate Shop.OnShow Shop.UpdateView Shop.OnShow Shop.UpdateView", Log());
        Assert.Equal(2, canvas.childCount);
    }

    [Fact]
    public void HidePanelThenShowPanelCallsOnHideThenOnShow()
    {
        Start();
        GameObject bag = CreateBag();
        Log();
        // Hiding deactivates the panel at once and calls OnHide; a second hide of a hidden panel
        // calls nothing.
        Run("panelMgr:HidePanel('Bag')");
        Assert.False(bag.activeSelf);
        Assert.Equal("Bag.OnHide", Log());
        Run("panelMgr:HidePanel('Bag')");
        Assert.Equal("", Log());
        Run("panelMgr:ShowPanel('Bag')");
        Assert.True(bag.activeSelf);
        Assert.Equal("Bag.OnShow", Log());
        Assert.Equal(true, Run("return panelMgr:IsShowPanel('Bag')"));
    }

    [Fact]
    public void ShowPanelOfANewPanelKeepsThePreviousAsLastRecord()
    {
        Start();
        CreateBag();
        // ShowPanel of a panel not yet created loads it. Afterwards the current record is Shop and
        // the previous one is Bag.
        Run("panelMgr:ShowPanel('Shop')");
        Host.RunFrames(2);
        Assert.Equal("Shop Bag", Run("return panelMgr:GetCurrentPanelRecord() .. ' ' .. panelMgr:GetLastPanelRecord()"));
    }

    [Fact]
    public void ClosePanelDestroysItCallsOnDestroyAndUnloadsItsBundle()
    {
        Start();
        GameObject bag = CreateBag();
        Log();
        string bundle = Util.DataPath + "bag.unity3d";
        // While the panel lives its bundle stays loaded, so loading the file again yields null.
        // Once the panel closes, the reload succeeds and Unload(true) frees it again.
        Assert.Null(AssetBundle.LoadFromFile(bundle));

        Run("panelMgr:ClosePanel('Bag')");
        Host.RunFrame();
        Assert.True(bag == null);
        Assert.Equal(false, Run("return panelMgr:IsHavePanel('Bag')"));
        // Closing runs OnHide before OnDestroy; StartsWith allows further entries after them.
        Assert.StartsWith("Bag.OnHide Bag.OnDestroy", Log());
        AssetBundle reloaded = AssetBundle.LoadFromFile(bundle);
        Assert.NotNull(reloaded);
        reloaded.Unload(true);
    }

    [Fact]
    public void ShowPanelWithLoadingShowsTheIndicatorUntilThePanelIsUp()
    {
        Start();
        CreateBag();
        // With true as the last argument, Bag is closed. The indicator is created under PopCanvas
        // and is hidden again once Shop is up.
        Run("panelMgr:ShowPanelWithLoading('Shop', false, 'Bag', true)");
        Host.RunFrames(6);
        Assert.Equal(true, Run("return panelMgr:IsShowPanel('Shop')"));
        Assert.Equal(false, Run("return panelMgr:IsHavePanel('Bag')"));
        Assert.Equal(false, Run("return panelMgr:IsShowPanel('ResourceLoading')"));
        Assert.NotNull(popCanvas.Find("ResourceLoadingPanel"));
        Assert.Equal("Shop", Run("return panelMgr:GetCurrentPanelRecord()"));

        // the indicator exists now; the panel to leave is only hidden
        Log();
        // With false, Shop stays but hidden, and the indicator ends hidden.
        Run("panelMgr:ShowPanelWithLoading('Bag', false, 'Shop', false)");
        Host.RunFrames(6);
        Assert.Equal(true, Run("return panelMgr:IsShowPanel('Bag')"));
        Assert.Equal(true, Run("return panelMgr:IsHavePanel('Shop')"));
        Assert.Equal(false, Run("return panelMgr:IsShowPanel('Shop')"));
        Assert.Equal(false, Run("return panelMgr:IsShowPanel('ResourceLoading')"));
        Assert.Contains("Shop.OnHide", Log());
    }

    [Fact]
    public void PrePanelLoadAssetCreatesHiddenPanelsBehindTheLoadingIndicator()
    {
        Start();
        // Preloading shows the indicator (its create, show and update). It then creates Bag and
        // Shop without showing them, runs the callback and hides the indicator.
        Run("panelMgr:PrePanelLoadAsset({'Bag', 'Shop'}, function() done = true end)");
        Host.RunFrames(8);
        Assert.Equal(true, Run("return done"));
        Assert.Equal("ResourceLoading.OnCreate ResourceLoading.OnShow ResourceLoading.UpdateView Bag.OnCreate Shop.OnCreate", Log());
        Assert.Equal(false, Run("return panelMgr:IsShowPanel('ResourceLoading')"));
        Assert.Equal(false, canvas.Find("BagPanel").gameObject.activeSelf);
        Assert.Equal(false, Run("return panelMgr:IsShowPanel('Shop')"));

        // Showing a preloaded panel calls only OnShow, without UpdateView.
        Run("panelMgr:ShowPanel('Bag')");
        Assert.Equal("Bag.OnShow", Log());
        Assert.True(canvas.Find("BagPanel").gameObject.activeSelf);

        // creating a preloaded panel shows it on top
        Run("panelMgr:CreatePanel('Shop', false, nil, nil)");
        Host.RunFrames(2);
        // No OnCreate runs this time, and the panel moves to the last sibling index.
        Assert.Equal("Shop.OnShow Shop.UpdateView", Log());
        Transform shop = canvas.Find("ShopPanel");
        Assert.True(shop.gameObject.activeSelf);
        Assert.Equal(canvas.childCount - 1, shop.GetSiblingIndex());
    }

    [Fact]
    public void ShowingAPanelDuringItsCloseOrHideAnimationKeepsItUp()
    {
        Start();
        GameObject bag = CreateBag();
        Animation anim = bag.AddComponent<Animation>();
        // Clips named ViewClose and ViewOpen, 0.3 s each, give close and hide something to play. A
        // ShowPanel two frames in, during that animation, keeps the panel active.
        anim.AddClip(new AnimationClip { length = 0.3f }, "ViewClose");
        anim.AddClip(new AnimationClip { length = 0.3f }, "ViewOpen");
        Log();
        Run("panelMgr:ClosePanel('Bag')");
        Host.RunFrames(2);
        Run("panelMgr:ShowPanel('Bag')");
        Host.RunFrames(20);
        Assert.True(bag != null && bag.activeSelf);
        Assert.Equal(true, Run("return panelMgr:IsShowPanel('Bag')"));

        Run("panelMgr:HidePanel('Bag')");
        Host.RunFrames(2);
        Run("panelMgr:ShowPanel('Bag')");
        Host.RunFrames(20);
        Assert.True(bag.activeSelf);
        // The interrupted close and hide log nothing; only the two shows appear.
        Assert.Equal("Bag.OnShow Bag.OnShow", Log());

        // An uninterrupted hide ends with the panel inactive after its animation and logs one
        // OnHide.
        Run("panelMgr:HidePanel('Bag')");
        Host.RunFrames(20);
        Assert.False(bag.activeSelf);
        Assert.Equal("Bag.OnHide", Log());
    }

    [Fact]
    public void BoundButtonClickCallsLuaWithTheObjectAndPlaysTheClickSound()
    {
        Start();
        // The sound bundle holds an Se_Ui_Enter entry; the click sound is checked on AudioMgr's
        // AudioSource.
        File.WriteAllText(Util.DataPath + "se.unity3d", "{\"Se_Ui_Enter\":\"\"}");
        GameObject bag = CreateBag();
        GameObject btn = bag.transform.Find("Button").gameObject;
        // Bind registers a Lua click handler on the button through the panel's LuaBehaviour.
        lua.CallFunction("Bind", bag.GetComponent<LuaBehaviour>(), btn);
        Host.RunFrame();

        // Invoking onClick runs the handler with the button itself.
        btn.GetComponent<Button>().onClick.Invoke();
        Assert.Same(btn, Run("return clicked"));
        Assert.Equal(true, Run("return lb:IsHaveClick(btn)"));
        // The sound starts within a frame and has stopped 35 frames later.
        Host.RunFrame();
        AudioSource source = AudioMgr.Instance.GetComponent<AudioSource>();
        Assert.True(source.isPlaying);
        Host.RunFrames(35);
        Assert.False(source.isPlaying);

        // After RemoveClick, the handler no longer runs and IsHaveClick reports false.
        Run("lb:RemoveClick(btn) clicked = nil");
        btn.GetComponent<Button>().onClick.Invoke();
        Assert.Null(Run("return clicked"));
        Assert.Equal(false, Run("return lb:IsHaveClick(btn)"));
    }
}
