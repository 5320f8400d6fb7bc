/*
 * Shows a loading panel loaded from an asset bundle and moves its progress bar as startup stages
 * report through named messages. CreateLoadingPanel builds the panel, binds its fill image and
 * percent text, and then calls AppFacade StartUp, which begins the startup steps. The messages
 * then reach OnMessage, which passes each one to a Start handler that resets the bar to 0% or to
 * an Update handler that parses the message body as a fraction. The final preload stage loads the
 * Login and NetLoading panels and then starts the Lua manager. isInitPanelOver and isLoadFinish
 * are shared flags that gate some updates and the single finish.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LuaFramework;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace LuaFramework
{
    public class LoadingView : View
    {
        /// <summary>
        /// Set in Awake. The Instance getter only creates a LoadingView when none has woken yet.
        /// </summary>
        private static LoadingView _instance = null;

        private LoadingView()
        {
        }

        /// <summary>
        /// A new list is built on each access. Awake registers exactly these names, and each name
        /// has its own case in OnMessage.
        /// </summary>
        private List<string> MessageList
        {
            get
            {
                return new List<string>()
                {
                    "StartExtractLua",
                    "UpdateLua",
                    "StartExtract",
                    "UpdateExtract",
                    "StartCheckLocalResource",
                    "UpdateCheckLocalResource",
                    "StartCheckServerResource",
                    "UpdateCheckServerResource",
                    "NoNeedDownload",
                    "StartDownload",
                    "UpdateViewDownload",
                    "StartPreLoad",
                    "UpdatePreLoad"
                };
            }
        }

        //绑定
        private GameObject loadingPanelObj;

        private GameObject[] loadingTexts;

        private Image loadingProgress; //loading进度条

        /// <summary>
        /// loading 进度百分比
        /// </summary>
        private Text progressText;

        /// <summary>
        /// 是否可以开始加载
        /// </summary>
        bool isInitPanelOver = false;

        /// <summary>
        /// Lets UpdatePreLoad run its finish step at most once, even if more preload updates arrive
        /// after the bar is full.
        /// </summary>
        private bool isLoadFinish = false;

        private void Awake()
        {
            RemoveMessage(this, MessageList);
            RegisterMessage(this, MessageList);

            _instance = this;
        }

        public static LoadingView Instance
        {
            get
            {
                if (_instance == null)
                {
                    // AddComponent runs Awake on the new component, so message registration and
                    // the _instance assignment both happen inside this call.
                    _instance = new GameObject("LoadingView").AddComponent<LoadingView>();
                }

                return _instance;
            }
        }

        /// <summary>
        /// 接受处理消息
        /// </summary>
        /// <param name="message"></param>
        public override void OnMessage(IMessage message)
        {
            // Update messages carry a fraction whose ToString form is parsed by the handlers. For
            // example, "0.456" sets fillAmount to 0.456 and the text to Mathf.Ceil(45.6), which is
            // "46%".
            object body = message.Body;
            switch (message.Name)
            {
                case "StartExtractLua":
                    //开始解压文件
                    StartExtractLua();
                    break;
                case "UpdateLua":
                    UpdateLuaProgress(body.ToString());
                    break;
                case "StartExtract":
                    //开始解压文件
                    StartExtract();
                    break;
                case "UpdateExtract":
                    UpdateExtract(body.ToString());
                    break;
                case "StartCheckLocalResource":
                    StartCheckLocalResource();
                    break;
                case "UpdateCheckLocalResource":
                    UpdateChcekLocalResource(body.ToString());
                    break;
                case "StartCheckServerResource":
                    StartCheckServerResource();
                    break;
                case "UpdateCheckServerResource":
                    UpdateCheckServerResource(body.ToString());
                    break;
                case "NoNeedDownload":
                    NoNeedDownload();
                    break;
                case "StartDownload":
                    //开始下载需更新的资源
                    StartDownload();
                    break;
                case "UpdateViewDownload":
                    UpdateDownload(body.ToString());
                    break;
                case "StartPreLoad":
                    //加载完成
                    StartPreLoad();
                    break;
                case "UpdatePreLoad":
                    UpdatePreLoad(body.ToString());
                    break;
                default:
                    break;
            }
        }

        private void InitLoadingTip()
        {
        }

        /// <summary>
        /// Puts the instantiated panel under the MainCanvas-tagged object. Zeroing offsetMin and
        /// offsetMax makes its rect match its anchors. It then binds the Progress/Fill image and
        /// the Progress/Text label, and hides any StartPanel-tagged object.
        /// </summary>
        private void InitLoadingPanel(Transform loadingPanel)
        {
            loadingPanelObj = loadingPanel.gameObject;


            loadingPanel.SetParent(GameObject.FindWithTag("MainCanvas").transform);
            loadingPanel.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            loadingPanel.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            loadingPanel.localPosition = Vector3.zero;
            loadingPanel.localScale = new Vector3(1f, 1f, 1f);
            loadingPanel.name = "LoadingPanel";


            //绑定 UI
            loadingProgress = loadingPanelObj.transform.Find("Progress/Fill").GetComponent<Image>();
            progressText = loadingPanelObj.transform.Find("Progress/Text").GetComponent<Text>();
            // Set only after both UI references are bound, so the guarded Update handlers skip
            // messages that arrive earlier.
            isInitPanelOver = true;
            InitLoadingTip();
            
            
            GameObject startPanel = GameObject.FindGameObjectWithTag("StartPanel");
            if (startPanel != null)
            {
                startPanel.SetActive(false);
            }

        }

        /// <summary>
        /// A coroutine, so it must be driven by StartCoroutine. StartUp is called only after the
        /// platform branch has run, so on the listed platforms the panel is bound before startup
        /// messages begin.
        /// </summary>
        public IEnumerator CreateLoadingPanel()
        {
            Debug.Log(Application.platform.ToString());

            string url = Util.DataPath + "loading.unity3d";

            // Falls back to the bundled content path when there is no copy under DataPath.
            if (!File.Exists(url))
            {
                url = Util.AppContentPath() + "loading.unity3d";
            }


            if (Application.platform == RuntimePlatform.Android ||
                Application.platform == RuntimePlatform.WindowsEditor ||
                Application.platform == RuntimePlatform.WindowsPlayer
            )
            {
                url = Util.AppContentPath() + "loading.unity3d";

                WWW www = new WWW(url);

                yield return www;


                AssetBundle bundle = www.assetBundle;
                GameObject asset = bundle.LoadAsset<GameObject>("LoadingPanel");
                Transform loadingPanel = Instantiate(asset).GetComponent<Transform>();
                // The panel is bound one frame-end after it is instantiated.
                yield return new WaitForEndOfFrame();

                InitLoadingPanel(loadingPanel);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer
                     || Application.platform == RuntimePlatform.OSXPlayer
                     || Application.platform == RuntimePlatform.OSXEditor)
            {
                url = Util.AppContentPath() + "loading.unity3d";

                AssetBundleCreateRequest bundleRequest = AssetBundle.LoadFromFileAsync(url);
                yield return bundleRequest.assetBundle;

                GameObject asset = bundleRequest.assetBundle.LoadAsset<GameObject>("LoadingPanel");
                Transform loadingPanel = Instantiate(asset).GetComponent<Transform>();
                yield return new WaitForEndOfFrame();
                InitLoadingPanel(loadingPanel);
            }

            Debug.Log("---------AssetBundle加载Loading---------" + url);

            AppFacade.Instance.StartUp(); //启动游戏
        }


        /// <summary>
        /// 进度条更新相关函数
        /// </summary>
        private void StartExtractLua()
        {
            // Every Start handler resets the bar to empty and the text to "0%" for the new stage.
            loadingProgress.fillAmount = 0;
            progressText.text = "0%";
        }

        private void UpdateLuaProgress(string data)
        {
            if (isInitPanelOver == false) return;
            float progress = float.Parse(data);

            loadingProgress.fillAmount = progress;
            // Rounds up, so any progress above zero shows at least "1%", and 1.0 shows "100%".
            progressText.text = Mathf.Ceil(progress * 100) + "%";
        }

        /// <summary>
        /// 进度条更新相关函数
        /// </summary>
        private void StartExtract()
        {
           
             loadingProgress.fillAmount = 0;
            progressText.text = "0%";
        }

        private void UpdateExtract(string data)
        {
            if (isInitPanelOver == false) return;
            float progress = float.Parse(data);

            loadingProgress.fillAmount = progress;
            progressText.text = Mathf.Ceil(progress * 100) + "%";
        }

        /// <summary>
        /// 进度条更新相关函数
        /// </summary>
        private void StartCheckLocalResource()
        {
              loadingProgress.fillAmount = 0;
            progressText.text = "0%";
        }

        private void UpdateChcekLocalResource(string data)
        {
            // Unlike UpdateLuaProgress, this does not check isInitPanelOver, so the panel must
            // already be bound when the message arrives.
            var progress = float.Parse(data);

            loadingProgress.fillAmount = progress;
            progressText.text = Mathf.Ceil(progress * 100) + "%";
        }

        /// <summary>
        /// 进度条更新相关函数
        /// 服务器更新检测
        /// </summary>
        private void StartCheckServerResource()
        {
            loadingProgress.fillAmount = 0;
            progressText.text = "0%";
        }

        private void UpdateCheckServerResource(string data)
        {
            var progress = float.Parse(data);

            loadingProgress.fillAmount = progress;
            progressText.text = Mathf.Ceil(progress * 100) + "%";
        }

        /// <summary>
        /// 当更新资源请求为空，代表不需要更新直接执行加载下一步
        /// </summary>
        private void NoNeedDownload()
        {
            // Skips the download stage and goes straight to preloading, with the same effect as a
            // StartPreLoad message.
            StartPreLoad();
        }

        /// <summary>
        /// 进度条更新相关函数
        /// </summary>
        private void StartDownload()
        {
            loadingProgress.fillAmount = 0;
            progressText.text = "0%";
        }

        private void UpdateDownload(string data)
        {
            if (isInitPanelOver == false) return;

            float progress = float.Parse(data);
            loadingProgress.fillAmount = progress;
            progressText.text = Mathf.Ceil(progress * 100) + "%";
        }

        private void UpdateNetProgress(string body)
        {
        }


        /// <summary>
        /// Fills the bar and then asks ResourceManager to preload the Login and NetLoading panels.
        /// The progress callback moves the fill to f while the text stays at "100%". The completion
        /// callback hides the Progress group and starts Lua through LuaManager.InitStart.
        /// </summary>
        private void StartPreLoad()
        {
            loadingProgress.fillAmount = 1;
            progressText.text = "100%";
            facade.GetManager<ResourceManager>(ManagerName.Resource).PrePanelLoadAsset(
                new string[] {"Login", "NetLoading"},
                (f) =>
                {
                    loadingProgress.fillAmount = f;
                    progressText.text = "100%";
                },
                (objects) =>
                {
                    loadingPanelObj.transform.Find("Progress").gameObject.SetActive(false);
                    this.LuaManager.InitStart();
                }
            );
        }

        private void UpdatePreLoad(string data)
        {
            

            if (isInitPanelOver == false) return;
            float progress = float.Parse(data);

	    // The exact comparison holds once StartPreLoad has set fillAmount to 1. If the preload
	    // progress callback has since lowered the fill below 1, this branch waits for the next
	    // update.
	    if(loadingProgress.fillAmount==1 && isLoadFinish == false)
            {
                isLoadFinish = true;
                Debug.LogWarning("---------pre load is over---------");

                loadingPanelObj.transform.Find("Progress").gameObject.SetActive(false);
                this.LuaManager.InitStart();
            }
        }

        private void OnDestroy()
        {
        }

        // Update is called once per frame
        private void Update()
        {
        }
    }
}
