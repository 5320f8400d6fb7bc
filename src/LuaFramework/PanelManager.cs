/*
 * Keeps a registry of UI panel instances keyed by bare name and loads their prefabs from asset
 * bundles through ResManager. Each panel is parented under the main or pop-up canvas, which is
 * found by tag, and the matching Lua controller "<name>Ctrl" is driven through OnCreate, OnShow,
 * UpdateView, OnHide and OnDestroy. Showing a name that is not yet in _panelDic goes through
 * CreatePanel; otherwise the stored object is reactivated, and both paths end in FadeIn, which
 * plays an optional ViewOpen clip. Hiding and closing can wait for a ViewClose clip in a
 * coroutine, and _closingPanels and _hidingPanels record these pending requests so that a later
 * FadeIn cancels them. The ResourceLoading panel is an ordinary pop panel that is shown while
 * another panel's bundle loads and deactivated in the load callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace LuaFramework
{
    /// <summary>
    /// Callers pass bare names, and each name is expanded three ways: the asset is name+"Panel",
    /// the bundle is name+AppConst.ExtName and the Lua controller is name+"Ctrl". For example,
    /// "Bag" loads asset "BagPanel" from bundle "Bag"+ExtName and calls BagCtrl.
    /// </summary>
    public class PanelManager : Manager
    {
        //获得主界面对象
        private Transform parent;

        //获得对话框父对象
        private Transform popParent;

        /// <summary>
        /// Key under which the loading spinner is stored in _panelDic; it loads like any other
        /// panel, so its asset is "ResourceLoadingPanel".
        /// </summary>
        private const string RESOURCE_LOADING_NAME = "ResourceLoading";

        /// <summary>
        /// Maps a bare panel name to its live instance. An entry is added only after instantiation
        /// and removed only when the panel is closed; hiding keeps it, so here presence means
        /// "created" and activeSelf means "shown".
        /// </summary>
        private Dictionary<string, GameObject> _panelDic = new Dictionary<string, GameObject>();

        private Dictionary<string, GameObject> _guidePanelDic = new Dictionary<string, GameObject>();

        // Panels whose close or hide animation is playing; showing one again (FadeIn) takes it out
        // of both, so the close or hide is not finished after the animation.
        private HashSet<GameObject> _closingPanels = new HashSet<GameObject>();
        private HashSet<GameObject> _hidingPanels = new HashSet<GameObject>();

        /// <summary>
        /// Resolves the object tagged MainCanvas on first use and caches its transform. The getter
        /// returns null while no such object exists, and because Unity compares a destroyed object
        /// equal to null, the lookup is retried after the canvas goes away.
        /// </summary>
        private Transform Parent
        {
            get
            {
                if (parent == null)
                {
                    var canvasGo = GameObject.FindWithTag ("MainCanvas");
                    if (canvasGo != null)
                    {
                        parent = canvasGo.transform;
                    }
                }
                return parent;
            }
        }

        /// <summary>
        /// Same lazy lookup and caching as Parent, but for the object tagged PopCanvas.
        /// </summary>
        private Transform PopParent
        {
            get
            {
                if (popParent == null)
                {
                    var popCanvasGo = GameObject.FindWithTag ("PopCanvas");
                    if (popCanvasGo != null)
                    {
                        popParent = popCanvasGo.transform;
                    }
                }
                return popParent;
            }
        }

        /// <summary>
        /// Forwards to LuaPanelAnimation.StartShowPanel when the panel carries that component.
        /// EnterPanel calls it with false before ViewOpen plays and with true once the clip has
        /// finished.
        /// </summary>
        void CheckAnimOver (GameObject obj, bool isShow)
        {
            var animation = obj.GetComponent<LuaPanelAnimation> ();
            if (animation != null)
            {
                animation.StartShowPanel(isShow);    
            }
        }
        public void CreatePanel(string name,bool isPop,Action<GameObject> prefabFinish,Action<GameObject> showFinish)
        {
            // Runs before the existence checks, so the record moves to this name even when the
            // load is later skipped or the bundle turns out to be empty.
            RefreshPanelRecord (name);
            string assetName = name + "Panel";
            string abName = name + AppConst.ExtName;

            // isPop picks the pop-up canvas. The load callback captures this transform, so the
            // instance is parented where this call asked even if the load completes later.
            Transform parent = isPop ? this.PopParent : this.Parent;
            if (parent.Find(name) != null)
            {
                return;
            }
            // The registry is checked inside the callback rather than before the load. If two
            // requests for the same name are in flight, only the first instantiates, and the
            // second takes the reuse branch below.
            ResManager.LoadPrefab(abName,assetName,delegate (UnityEngine.Object[] objs)
            {
                if (objs.Length == 0) return;     //防止下载的AB包为空
                GameObject prefab = objs[0] as GameObject;
                if (prefab == null)
                {            
                    return; //如果AB包里没有东西则返回
                }
                if (!_panelDic.ContainsKey(name))
                {
                    // New instance: zeroing both offsets makes it fill the parent rect, and the
                    // local transform is reset. prefabFinish runs before the name is added to
                    // _panelDic, so code in that callback still sees the panel as absent.
                    GameObject go = GameObject.Instantiate(prefab);
                    go.name = assetName;
                    go.layer = LayerMask.NameToLayer("UI");
                    go.transform.SetParent(parent);
                    go.SetActive(true);

                    RectTransform rt = go.GetComponent<RectTransform>();
                    rt.offsetMin = new Vector2(0f, 0f);
                    rt.offsetMax = new Vector2(0f, 0f);

                    go.transform.localScale = Vector3.one;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localRotation = Quaternion.identity;
                    if (prefabFinish != null)
                    {
                        prefabFinish(go);
                    }
                    _panelDic.Add(name, go);

                    // Makes sure a LuaBehaviour exists before the controller's OnCreate, OnShow
                    // and UpdateView run in that order. FadeIn then starts the open animation, and
                    // showFinish runs immediately without waiting for the animation to end.
                    LuaBehaviour bh = go.GetComponent<LuaBehaviour>();
                    if (bh == null)
                    {
                        bh = go.AddComponent<LuaBehaviour>();
                    }
                    Util.CallMethod(name + "Ctrl", "OnCreate", go);
                    Util.CallMethod(name + "Ctrl", "OnShow", go);
                    Util.CallMethod(name + "Ctrl", "UpdateView", go);
                    FadeIn(go);
                    Debug.LogWarning("CreatePanel::>> " + name + " " + prefab);

                    if (showFinish != null) {
                        showFinish(go);
                    }
                }
                else {
                    // Already registered: the panel is reactivated and moved to last sibling so it
                    // draws above its siblings. OnCreate is not repeated; only OnShow and
                    // UpdateView run.
                    _panelDic[name].SetActive(true);
                    _panelDic[name].GetComponent<RectTransform>().SetAsLastSibling();
                    if (prefabFinish != null) {
                        prefabFinish(_panelDic[name]);
                    }
                    Util.CallMethod(name + "Ctrl", "OnShow", _panelDic[name]);
                    Util.CallMethod(name + "Ctrl", "UpdateView", _panelDic[name]);
                    FadeIn (_panelDic[name]);

                    if (showFinish != null)
                    {
                        showFinish(_panelDic[name]);
                    }
                }

            });
        }

        /// <summary>
        /// 关闭界面
        /// </summary>
        public void ClosePanel(string name, bool isPop = false)
        {
            // The panel is marked as closing before the coroutine starts. If FadeIn shows it again
            // while ViewClose plays, the mark is cleared and ClosePanelForFade leaves the panel
            // alive.
            if (_panelDic.ContainsKey(name))
            {
                GameObject panel = _panelDic[name];
                _closingPanels.Add(panel);
                StartCoroutine(ClosePanelForFade(name, panel));
            }
        }

        public void DirectClosePanel(string name, bool isPop = false)
        {
            // Closes without animation: OnHide and then OnDestroy run on the controller, the entry
            // is removed from _panelDic and the object is destroyed, all in this call.
            if (_panelDic.ContainsKey(name))
            {
                GameObject panel = _panelDic[name];
                Util.CallMethod(name + "Ctrl", "OnHide", _panelDic[name]);
                Util.CallMethod(name + "Ctrl", "OnDestroy", _panelDic[name]);
                _panelDic.Remove(name);
                GameObject.Destroy(panel);
            }
        }

        /// <summary>
        /// 渐渐关闭panel，播放动画
        /// </summary>
        IEnumerator ClosePanelForFade(string name, GameObject obj)
        {
            // ViewClose plays only when an enabled Animation component has that clip. Otherwise
            // the rest runs in the same frame, because StartCoroutine executes up to the first
            // yield at once.
            Animation anim = obj.GetComponent<Animation>();
            if (anim != null && anim.enabled && anim.GetClip("ViewClose") != null)
            {
                anim.Play("ViewClose");
                while (anim.isPlaying)
                {
                    // Yielding a value that is not a wait instruction resumes the coroutine on the
                    // next frame, so isPlaying is polled once per frame.
                    yield return new int();
                }
            }
            // Remove returns false when FadeIn took the panel out of _closingPanels during the
            // animation, meaning it was shown again, and the close is then abandoned.
            if (!_closingPanels.Remove(obj))
            {
                yield break;
            }

            // The name is checked again because DirectClosePanel or CloseAllPanelWithout may have
            // removed it while the clip played; the object is destroyed in either case.
            if (_panelDic.ContainsKey(name))
            {
                Util.CallMethod(name + "Ctrl", "OnHide", _panelDic[name]);
                Util.CallMethod(name + "Ctrl", "OnDestroy", _panelDic[name]);
                _panelDic.Remove(name);
            }

            GameObject.Destroy(obj);
            yield return null;
        }


        /// <summary>
        /// 是否显示Panel
        /// </summary>
        public bool IsShowPanel(string name)
        {
            // activeSelf reads only the panel's own flag. A panel that is still playing ViewClose
            // counts as shown until FadeOut deactivates it.
            if (!_panelDic.ContainsKey(name))
            {
                return false;
            }
            return _panelDic[name].activeSelf;
        }

        //是否有这个界面
        public bool IsHavePanel(string name)
        {
            // True for any created panel, shown or hidden, including preloaded panels that were
            // left inactive.
            if (!_panelDic.ContainsKey(name))
            {
                return false;
            }
            return true;
        }

        void ClosePanelWhenLoadingOver (bool isNeedDestroy,string hidePanelName)
        {
            // The Lua-facing callers pass an empty name by default, which means there is nothing
            // to remove. isNeedDestroy picks ClosePanel, which animates and then destroys, over
            // HidePanel, which animates and then deactivates.
            if (hidePanelName == string.Empty)
            {
                return;
            }
            if (isNeedDestroy) {
                ClosePanel (hidePanelName);    
            } else {
                HidePanel (hidePanelName);    
            }
        }

        #region 提前加载AB包和创建窗口
        /// <summary>
        /// 提前加载panel的ab包,并且预加载部分panel
        /// </summary>
        public void PrePanelLoadAsset(string[] panels, Action func)
        {
            // Drops names that are already registered. The loop runs backwards so that RemoveAt
            // never shifts items not yet visited; for example, {"A","B","C"} with B created
            // becomes {"A","C"}.
            List<string> panelList = panels.ToList();
            //判断是否已经存在对话框,如果有则不 加载资源
            for (int i = panelList.Count - 1; i >= 0; i--)
            {
                if (_panelDic.ContainsKey(panelList[i]))
                {
                    panelList.RemoveAt(i);
                }
            }
            panels = panelList.ToArray();
            
            // When the spinner does not exist yet, it is created first and the bundle preload
            // starts only in its showFinish, so the spinner is up before loading begins. Otherwise
            // the existing spinner is shown and the preload starts at once.
            if (!_panelDic.ContainsKey(RESOURCE_LOADING_NAME))
            {
                // 创建ResourceLoading环形动画控件
                CreatePanel(RESOURCE_LOADING_NAME, true,(p)=>
                    {
                        
                    },(panel)=>
                    {

                    // Each loaded object becomes an inactive panel. Its registry key is its name
                    // with "Panel" removed, so "BagPanel" is stored under "Bag".
                    ResManager.PrePanelLoadAsset(panels, null, delegate(UnityEngine.Object[] objs) {
                        HideResourceLoadingPanel();
                        for (int i = 0; i < objs.Length; i++)
                        {
                            string assetBundleName = objs[i].name;
                            Debug.Log("PrePanelName:" + assetBundleName);
                            string panelName = assetBundleName.Replace("Panel", string.Empty);
                            GameObject prefab = objs[i] as GameObject;
                            // Preloaded panels receive only OnCreate and are parented under the
                            // main canvas. OnShow, UpdateView and FadeIn wait until a later
                            // ShowPanel or CreatePanel finds the key and takes the reuse path.
                            if (!_panelDic.ContainsKey(panelName))
                            {
                                GameObject go = GameObject.Instantiate(prefab);
                                go.name = assetBundleName;
                                go.layer = LayerMask.NameToLayer("UI");
                                go.transform.SetParent(Parent);
                                RectTransform rt = go.GetComponent<RectTransform>();
                                rt.offsetMin = new Vector2(0f, 0f);
                                rt.offsetMax = new Vector2(0f, 0f);
                                go.transform.localScale = Vector3.one;
                                go.transform.localPosition = Vector3.zero;
                                go.transform.localRotation = Quaternion.identity;
                                _panelDic.Add(panelName, go);

                                LuaBehaviour bh = go.GetComponent<LuaBehaviour>();
                                if (bh == null)
                                {
                                    bh = go.AddComponent<LuaBehaviour>();

                                }
                                Util.CallMethod(panelName + "Ctrl", "OnCreate", go);
                                Debug.LogWarning("Pre CreatePanel::>> " + panelName + " " + prefab);
                                // The panel is deactivated only after OnCreate, so the Lua setup
                                // runs on an active object while the panel itself ends up hidden.
                                go.SetActive(false);

                            }
                        }
                        // func runs once per call, after every loaded object has been processed.
                        if (func != null) {
                            func();               
                        }
                    });
                });
            }
            else
            {
                ShowPanel(RESOURCE_LOADING_NAME, true);
                ResManager.PrePanelLoadAsset(panels, null, delegate(UnityEngine.Object[] objs) {
                    HideResourceLoadingPanel();
                    for (int i = 0; i < objs.Length; i++)
                    {
                        string assetBundleName = objs[i].name;
                        Debug.Log("PrePanelName:" + assetBundleName);
                        string panelName = assetBundleName.Replace("Panel", string.Empty);
                        GameObject prefab = objs[i] as GameObject;
                        if (!_panelDic.ContainsKey(panelName))
                        {
                            GameObject go = GameObject.Instantiate(prefab);
                            go.name = assetBundleName;
                            go.layer = LayerMask.NameToLayer("UI");
                            go.transform.SetParent(Parent);
                            RectTransform rt = go.GetComponent<RectTransform>();
                            rt.offsetMin = new Vector2(0f, 0f);
                            rt.offsetMax = new Vector2(0f, 0f);
                            go.transform.localScale = Vector3.one;
                            go.transform.localPosition = Vector3.zero;
                            go.transform.localRotation = Quaternion.identity;
                            _panelDic.Add(panelName, go);

                            LuaBehaviour bh = go.GetComponent<LuaBehaviour>();
                            if (bh == null)
                            {
                                bh = go.AddComponent<LuaBehaviour>();
                            }
                            Util.CallMethod(panelName + "Ctrl", "OnCreate", go);
                            go.gameObject.SetActive(false);

                            Debug.LogWarning("Pre CreatePanel::>> " + panelName + " " + prefab);
                        }
                    }
                    if (func != null)
                    {
                        func();
                    }
                });
            }
        }

        //显示ResourceLoadingPanel
        public void ShowResourceLoadingPanel(string createPanelName, bool isPop, string hidePanelName, bool isNeedDestroy,Action prefabFinish,Action showFinish)
        {
            // Follows the same two-branch shape as PrePanelLoadAsset: create or show the spinner,
            // then show or create the target. If the target exists, prefabFinish runs before
            // ShowPanel and showFinish after it. If the target must be loaded, prefabFinish runs
            // from CreatePanel's prefab step before Lua OnCreate, and the spinner is hidden only
            // in showFinish.
            if (!_panelDic.ContainsKey(RESOURCE_LOADING_NAME))
            {
                // 创建ResourceLoading环形动画控件
                CreatePanel(RESOURCE_LOADING_NAME, true,null,(panel) =>
                {

                    if (_panelDic.ContainsKey(createPanelName))
                    {
                        HideResourceLoadingPanel();

                        if (prefabFinish != null)
                        {
                            prefabFinish();
                        }
                        
                        ShowPanel(createPanelName, isPop);
                        if (showFinish != null)
                        {
                            showFinish();
                        }
                    }
                    else
                    {
                        // If the bundle callback returns early because the bundle is empty or
                        // holds no GameObject, neither wrapper runs and the spinner stays visible.
                        CreatePanel(createPanelName, isPop,(GameObject obj)=>
                            {
                                if (prefabFinish != null) {
                                    prefabFinish();
                                }
                            }, (GameObject prefab) =>
                            {
                                HideResourceLoadingPanel();
                                if (showFinish != null)
                                {
                                    showFinish();
                                }
                            });
                    }
                });
            }
            else
            {
                // Reshows the spinner through ShowPanel, which also sets the current record to
                // ResourceLoading until the target is shown or created.
                ShowPanel(RESOURCE_LOADING_NAME, true);

                if (_panelDic.ContainsKey(createPanelName))
                {
                    HideResourceLoadingPanel();
                    if (prefabFinish != null)
                    {
                        prefabFinish();
                    }
                    ShowPanel(createPanelName, isPop);
                    if (showFinish != null) {
                        showFinish ();
                    }
                }
                else
                {
                    CreatePanel(createPanelName, isPop,(GameObject obj)=>
                        {
                            if (prefabFinish != null) {
                                prefabFinish();
                            }
                        }, (GameObject prefab) =>
                        {
                            HideResourceLoadingPanel();
                            if (showFinish != null) {
                                showFinish();
                            }
                        });
                }
            }
        }

        //隐藏加载文件环形动画
        public void HideResourceLoadingPanel()
        {
            // Deactivates the spinner directly, without OnHide or ViewClose, and leaves it
            // registered for reuse.
            if (_panelDic.ContainsKey(RESOURCE_LOADING_NAME))
            {
                _panelDic[RESOURCE_LOADING_NAME].SetActive(false);
            }
        }

        /// <summary>
        /// 强制打开ResourceLoading
        /// </summary>
        public void OpenResourceLoadingPanel()
        {
            // An existing spinner is reshown with OnShow and its open animation; a missing one is
            // loaded with no callbacks.
            if (_panelDic.ContainsKey(RESOURCE_LOADING_NAME)) 
            {
                ShowPanel(RESOURCE_LOADING_NAME, true);
            }
            else
            {
                CreatePanel(RESOURCE_LOADING_NAME,true,null,null);
            } 
        }
        #endregion

        /// <summary>
        /// currentPanelRecord holds the last name passed to RefreshPanelRecord, and lastPanelRecord
        /// holds the one before it. Both start null, and the getters turn null into empty.
        /// </summary>
        private string currentPanelRecord;
        private string lastPanelRecord;

        #region 供lua层调用的常用方法
        //显示界面
        public void ShowPanelAndHideAll(string createPanelName, bool isPop = false)
        {
            //Panel加载后首先隐藏所有界面
            ShowResourceLoadingPanel(createPanelName, isPop, string.Empty, false, ()=> { HideAllPanelWithout(createPanelName); },null);
        }

        //显示界面，不隐藏某几个界面
        public void ShowPanelAndHideAllWithoutPanels(string createPanelName, string[] panels, bool isPop = false)
        {
            //Panel加载后首先隐藏所有界面
            ShowResourceLoadingPanel(createPanelName, isPop, string.Empty, false, ()=> {
                // The target is appended to the keep list so it is not hidden. This runs as
                // prefabFinish, so for a new target it fires before the target enters _panelDic,
                // and a still-active spinner is hidden along with the other panels.
                List<string> panelList = panels.ToList();
                panelList.Add(createPanelName);
                HideAllPanelWithoutPanels(panelList.ToArray());
            },null);
        }
            
        //显示界面
        public void ShowPanelAndCloseAll(string createPanelName, bool isPop = false)
        {
            //Panel加载后首先关闭所有界面
            ShowResourceLoadingPanel(createPanelName, isPop, string.Empty, false,()=> { },()=>
                {
                    // Runs in showFinish, after the target is shown. Every other registered panel,
                    // the spinner included, is destroyed without animation.
                    CloseAllPanelWithout(createPanelName);
                });
        }

        //显示界面并且关闭某界面
        public void ShowPanelWithLoading(string createPanelName, bool isPop = false, string hidePanelName = "", bool isNeedDestroy = false)
        {
            ShowResourceLoadingPanel(createPanelName, isPop, hidePanelName, isNeedDestroy,()=> 
                { 
                    // Runs as prefabFinish, so hidePanelName is hidden or closed before the new
                    // panel appears.
                    ClosePanelWhenLoadingOver(isNeedDestroy, hidePanelName); 
                },null);
        }

        //显示界面并且关闭某界面 并且回调
        public void ShowPanelWithLoadingAndCallback(string createPanelName, bool isPop = false, string hidePanelName = "", bool isNeedDestroy = false,LuaInterface.LuaFunction luaFunc = null)
        {
            ShowResourceLoadingPanel(createPanelName, isPop, hidePanelName, isNeedDestroy, null, () =>
                {
                    // Here the removal waits for showFinish, after the target is on screen, which
                    // is unlike ShowPanelWithLoading.
                    ClosePanelWhenLoadingOver(isNeedDestroy, hidePanelName);

                    if (luaFunc != null)
                    {
                        // The Lua function is called once, then disposed, and the captured
                        // reference is cleared so the closure cannot call it again.
                        luaFunc.Call();
                        luaFunc.Dispose();
                        luaFunc = null;
                    }

                });
        }

        //打开某界面但不关闭其他界面
        public void JustShowPanelWithLoading(string createPanelName, bool isPop)
        {
            // ClosePanelWhenLoadingOver returns at once for an empty name, so this only shows
            // createPanelName behind the spinner.
            ShowResourceLoadingPanel(createPanelName, isPop, string.Empty, false, null,()=> { ClosePanelWhenLoadingOver(false, string.Empty); });
        }
            
        //显示界面
        public void ShowPanelWithCallback(string name, bool isPop = false, LuaInterface.LuaFunction luaFunc = null)
        {
            // For a new panel, luaFunc receives the instance after OnCreate, OnShow and
            // UpdateView. For an existing panel, luaFunc runs before OnShow and FadeIn, UpdateView
            // is skipped and the record is not updated.
            if (!_panelDic.ContainsKey(name))
            {
                CreatePanel(name, isPop, null, (GameObject obj)=> {
                    if (luaFunc != null)
                    {
                        luaFunc.Call(obj);
                        luaFunc.Dispose();
                        luaFunc = null;
                    }
                });
            }
            else
            {
                _panelDic[name].SetActive(true);
                _panelDic[name].GetComponent<RectTransform>().SetAsLastSibling();

                if (luaFunc != null)
                {
                    luaFunc.Call(_panelDic[name]);
                    luaFunc.Dispose();
                    luaFunc = null;
                }
                Util.CallMethod(name + "Ctrl", "OnShow", _panelDic[name]);
                FadeIn (_panelDic[name]);
            }
        }

        public void RefreshPanelRecord (string cur) 
        {
            // Null or empty names are ignored. Otherwise the current name shifts into
            // lastPanelRecord only if it is non-empty. For example, calls with "A", "B", "B" leave
            // current "B" and last "B", because repeats are not collapsed.
            if (cur == null || cur.Length <= 0) 
            {
                return;    
            }
            if (!string.IsNullOrEmpty(currentPanelRecord))
            {
                lastPanelRecord = currentPanelRecord;    
            }
            currentPanelRecord = cur;
        }

        public string GetCurrentPanelRecord () 
        {
            // The null is replaced with empty and stored, so this never returns null.
            if (currentPanelRecord == null) 
            {
                currentPanelRecord = string.Empty;    
            }
            return currentPanelRecord;
        }

        public string GetLastPanelRecord () 
        {
            // Same null-to-empty rule as GetCurrentPanelRecord.
            if (lastPanelRecord == null) 
            {
                lastPanelRecord = string.Empty ;   
            }
            return lastPanelRecord;
        }

        /// <summary>
        /// 打开界面
        /// </summary>
        public void ShowPanel(string name, bool isPop = false, Action<GameObject> compelete = null)
        {
            // An unregistered name is created, which records it and runs OnCreate, OnShow and
            // UpdateView. A registered one is recorded, reactivated, raised, and given OnShow and
            // FadeIn, but not UpdateView. In both cases compelete runs without waiting for the
            // open animation.
            if (!_panelDic.ContainsKey(name))
            {
                CreatePanel(name, isPop,null,(GameObject go) => {
                    if (compelete != null) {
                        compelete(go.gameObject);
                    }
                });
            }
            else
            {
                RefreshPanelRecord(name);
                _panelDic[name].SetActive(true);
                _panelDic[name].GetComponent<RectTransform>().SetAsLastSibling();
                Util.CallMethod(name + "Ctrl", "OnShow", _panelDic[name]);
                FadeIn(_panelDic[name]);
                if (compelete != null) {
                    compelete(_panelDic[name]);
                }
            }
        }

        /// <summary>
        /// 显示Panel
        /// </summary>
        public void UpdatePanel(string name, bool isPop = false)
        {
            // Unlike ShowPanel, OnShow and FadeIn run only when the panel was inactive, while
            // UpdateView always runs. The record is not touched on the reuse path.
            if (!_panelDic.ContainsKey(name))
            {
                CreatePanel(name,isPop,null,null);
            }
            else
            {
                if (!_panelDic[name].activeSelf)
                {
                    _panelDic[name].SetActive(true);
                    Util.CallMethod(name + "Ctrl", "OnShow", _panelDic[name]);
                    FadeIn(_panelDic[name]);
                }
                Util.CallMethod(name + "Ctrl", "UpdateView", _panelDic[name]);
                _panelDic[name].GetComponent<RectTransform>().SetAsLastSibling();
            }
        }

        //关闭界面
        //渐渐关闭panel，播放动画,关闭后将回调func(lua)
        IEnumerator FadeOut(string name, GameObject panel, Animation anim, LuaInterface.LuaFunction func)
        {
            // Waits for ViewClose one frame at a time. If FadeIn removed the panel from
            // _hidingPanels meanwhile, the panel stays active without OnHide, but func is still
            // called and disposed.
            anim.Play("ViewClose");
            while (anim.isPlaying)
            {
                yield return new int();
            }
            if (_hidingPanels.Remove(panel))
            {
                Util.CallMethod(name + "Ctrl", "OnHide", panel);
                panel.SetActive(false);
            }
            if (func != null)
            {
                func.Call();
                func.Dispose();
                func = null;
            }
        }

        void FadeIn (GameObject panel) 
        {
            // Clearing both marks before the open animation makes an in-flight ClosePanelForFade
            // or FadeOut find its mark gone and leave the panel alive.
            _closingPanels.Remove(panel);
            _hidingPanels.Remove(panel);
            StartCoroutine (EnterPanel (panel));    
        }

        IEnumerator EnterPanel (GameObject panel) 
        {
            // Requires an enabled Animation with a ViewOpen clip. Without one the coroutine ends
            // at once and CheckAnimOver is never called.
            Animation anim = panel.GetComponent<Animation>();
            if (anim != null && anim.enabled && anim.GetClip("ViewOpen") != null)
            {
                Debug.Log ("ViewOpenViewOpenViewOpenViewOpenViewOpen");
                CheckAnimOver(panel, false);
                anim.Play("ViewOpen");
                while (anim.isPlaying)
                {
                    yield return new int();
                }
                CheckAnimOver(panel, true);
            }
        }
        /// <summary>
        /// 隐藏界面
        /// </summary>
        public void HidePanel(string name, LuaInterface.LuaFunction func = null)
        {
            // Does nothing for an unknown or already inactive panel, and in that case func is
            // neither called nor disposed. With a ViewClose clip, OnHide and deactivation are
            // deferred to FadeOut; without one they happen now and func is called synchronously.
            if (_panelDic.ContainsKey(name) && _panelDic[name].gameObject.activeSelf)
            {
                GameObject panel = _panelDic[name];
                Animation anim = panel.GetComponent<Animation>();
                if (anim != null && anim.enabled && anim.GetClip("ViewClose") != null)
                {
                     _hidingPanels.Add(panel);
                     StartCoroutine(FadeOut(name, panel, anim, func));
                }
                else
                {
                    Util.CallMethod(name + "Ctrl", "OnHide", _panelDic[name]);
                    panel.SetActive(false);
                    if (func != null)
                    {
                        func.Call();
                        func.Dispose();
                        func = null;
                    }
                }
            }
        }

        
        /// <summary>
        /// 隐藏全部界面
        /// </summary>
        public void HideAllPanel()
        {
            // HidePanel only deactivates panels and never adds or removes keys, so the foreach can
            // enumerate the dictionary itself.
            foreach (var key in _panelDic)
            {
                HidePanel(key.Key);
            }
        }

        /// <summary>
        /// 隐藏全部界面,排除掉某界面
        /// </summary>
        public void HideAllPanelWithout(string panelName = "")
        {
            foreach (var key in _panelDic)
            {
                // Name comparison is exact and case-sensitive. The default empty name excludes
                // nothing that has a non-empty key.
                if (key.Key != panelName)
                {
                    HidePanel(key.Key); 
                }
            }
        }

        public void CloseAllPanelWithout(string panelName = "")
        {
            // Walks indices from the end because DirectClosePanel removes entries, and ElementAt
            // re-enumerates the dictionary on each step. With keys A, B, C in enumeration order
            // and panelName B, i=2 closes C, i=1 skips B, and i=0 closes A.
            for (int i = _panelDic.Count - 1; i >= 0; i--)
            {
                var key = _panelDic.ElementAt(i);
                if (key.Key != panelName)
                {
                    DirectClosePanel(key.Key);
                }
            }
        }

        /// <summary>
        /// 隐藏全部界面,排除掉某些界面
        /// </summary>
        public void HideAllPanelWithoutPanels(string[] panelNames)
        {
            foreach (var key in _panelDic)
            {
                // Array Contains uses string equality, so keep names must match registry keys
                // exactly.
                if (!panelNames.Contains(key.Key))
                {
                    HidePanel(key.Key);
                }
            }
        }
        /// <summary>
        /// 关闭全部界面
        /// </summary>
        public void CloseAll()
        {
            // The exclusion is empty, so every panel with a non-empty key is destroyed immediately
            // without animation.
            CloseAllPanelWithout(string.Empty);
        }

        /// <summary>
        /// Calls OnHide first, then plays ViewClose and waits a fixed second instead of polling
        /// isPlaying. The panel is deactivated only if its name is still registered after the wait.
        /// </summary>
        IEnumerator HidePanelFroFade(string name) {
            if (_panelDic.ContainsKey(name))
            {
                Util.CallMethod(name + "Ctrl", "OnHide", _panelDic[name]);
                Animation anim = _panelDic[name].GetComponent<Animation>();
                if (anim != null && anim.enabled)
                {
                    anim.Play("ViewClose");
                    yield return new WaitForSeconds(1);
                }
                if (_panelDic.ContainsKey(name))
                {
                    _panelDic[name].SetActive(false);
                }
            }
        }
        #endregion


        /// <summary>
        /// 寻找widget
        /// </summary>
        public GameObject GetPanelWidget(string panelName, string path)
        {
            if (_panelDic.ContainsKey(panelName))
            {
                // Passing the panel name as path returns the panel root. Any other path is
                // resolved by Transform.Find relative to the root, with slashes for deeper levels.
                if (panelName == path)
                {
                    return _panelDic[panelName].gameObject;
                }
                else
                {
                    Transform trans = _panelDic[panelName].transform.Find(path);
                    if (trans != null)
                    {
                        return trans.gameObject;
                    }
                }
            }
            // Reached for an unknown panel or a path with no match.
            return null;
        }

        /// <summary>
        /// 获得像背包栏
        /// </summary>
        /// <param name="panelName">包含widget的界面</param>
        /// <param name="path">包含多个widget的父挂点名字</param>
        /// <param name="index">想要获得第index的widget</param>
        /// <returns>制定子节点</returns>
        public GameObject GetPanelItem(string panelName, string path, int index = 0)
        {
            if (_panelDic.ContainsKey(panelName))
            {
                // Returns child number index of the node at path. An index outside 0..childCount-1
                // makes GetChild throw, and null is returned for an unknown panel or a node with
                // no children.
                Transform first = _panelDic[panelName].transform.Find(path);
                if (first.childCount > 0)
                {
                    Debug.LogWarning("---------------------" + first.GetChild(index).gameObject.name);
                    return first.GetChild(index).gameObject;
                }
            }
            return null;
        }

        /// <summary>
        /// 获得component（比如button）
        /// </summary>
        /// <returns>指定component</returns>
        /// <param name="obj">对象</param>
        /// <param name="path">相对路径参数</param>
        public GameObject GetWidgetFromObj(GameObject obj, string path)
        {
            Debug.LogWarning("-------GetWidgetFromObj----------" + obj.gameObject.name + "------" + path);
            // Resolves path under obj with Transform.Find, using the same slash-separated relative
            // form as GetPanelWidget.
            return obj.transform.Find(path).gameObject;
        }


        //是否打开界面
        public bool IsOpenPanel(string panelName, bool isHaveItem)
        {
            if (_panelDic.ContainsKey(panelName))
            {
                if (isHaveItem) {
                    // The && short-circuits, so IsGuideOk is called only for an active panel. The
                    // first value it returns must print exactly "True", which is what a boxed C#
                    // bool true gives.
                    return _panelDic[panelName].activeSelf && Util.CallMethod(panelName + "Ctrl", "IsGuideOk")[0].ToString() == "True";
                }
                return _panelDic[panelName].activeSelf;
            }
            return false;
        }
    }
}
