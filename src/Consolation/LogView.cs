/*
 * Collects Unity log messages through Application.logMessageReceived while the component is
 * enabled, stores them in a list, and shows them as Text objects cloned from the template under
 * textParent. HandleLog adds each entry, trims the list if restricted, and then updates only the
 * Text for the newest entry, unless a full redraw is running. DrawLogsList rewrites the Text
 * objects from the whole list, one per entry index. Text objects are pooled by index and are never
 * destroyed; clearing only hides them. A three-finger touch ending toggles the content panel, and
 * opening it triggers a full redraw.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Consolation {
	class LogView : MonoBehaviour {
		struct Log {
			public string message;
			public string stackTrace;
			public LogType type;
		}

		/// <summary>
		/// Every LogType value has an entry, so the indexer lookups in the draw methods find a
		/// color for any type the log callback passes.
		/// </summary>
		static readonly Dictionary<LogType, Color> logTypeColors = new Dictionary<LogType, Color>() {
			{LogType.Assert, Color.white},
			{LogType.Error, Color.red},
			{LogType.Exception, Color.red},
			{LogType.Log, Color.white},
			{LogType.Warning, Color.yellow},
		};

		/// <summary>
		/// With restrictLogCount on, each new log trims this list to the newest maxLogs entries.
		/// </summary>
		readonly List<Log> logs = new List<Log>();
	
		/// <summary>
		/// Pool of displayed lines where logTexts[i] shows logs[i]; it only grows, and entries past
		/// logs.Count keep whatever they last showed.
		/// </summary>
		List<Text> logTexts = new List<Text>();
		/// <summary>
		/// Cleared for the duration of DrawLogsList; HandleLog skips its single-line update while
		/// this is false.
		/// </summary>
		bool isRefreshLogListFinish = true;
        /// <summary>
        /// Assigned in Start, so Instance is null until this component's Start has run.
        /// </summary>
        static LogView _instance;
        public static LogView Instance => _instance;

        public bool restrictLogCount;	
		public int maxLogs = 1000;
		public Text temple;
		public Transform textParent;

		public ScrollRect scrollView;
		public GameObject content;

		LogView() {
		}

		/// <summary>
		/// Toggles the panel and redraws everything only when it becomes visible; does nothing if
		/// content is unassigned.
		/// </summary>
		public void ShowLogContent()
		{
			if(null == content)
			{
				return;
			}
			content.SetActive(!content.activeSelf);
			if (content.activeSelf)
			{
				DrawLogsList();
			}
		}

		void Start() {
            _instance = this;
            // Requires a child at the path "Content/ClearBtn" with a Button; otherwise this throws
            // and the listener is not added.
            transform.Find("Content/ClearBtn").GetComponent<Button>().onClick.AddListener(OnClickClear);
		}

		void Update()
        {
            // Fires on any frame with exactly three touches where at least one has phase Ended, so
            // the panel toggles once per such frame.
            if (Input.touchCount == 3)
            {
                bool isDownShow = false;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Ended)
                    {
                        isDownShow = true;
                        break;
                    }
                }
                if (isDownShow)
                {
                    this.ShowLogContent();
                }
            }
        }

		/// <summary>
		/// Once true, DrawLogsList skips entries whose message equals the one directly before them.
		/// </summary>
		bool collapse;
		void OnClickCollapse() {
			collapse = true;
		}

		/// <summary>
		/// Hides the pooled Texts rather than destroying them, and empties the list so the next log
		/// is written into slot 0 again.
		/// </summary>
		void OnClickClear() {
            for (int i = 0; i < logTexts.Count; i++)
            {
                logTexts[i].gameObject.SetActive(false);
            }

            logs.Clear();
		}

		/// <summary>
		/// Paired with OnDisable so a disabled view stops receiving log callbacks.
		/// </summary>
		void OnEnable() {
			Application.logMessageReceived += HandleLog;
		}

		void OnDisable() {
			Application.logMessageReceived -= HandleLog;
		}

		void DrawLogsList() {
			isRefreshLogListFinish = false;

			for (int i = 0; i < logs.Count; i++) {
				Log log = logs[i];
				
				// Only adjacent duplicates are skipped: messages A, A, B, A draw A, B, A.
				if (collapse && i > 0) {
					string previousMessage = logs[i - 1].message;
					
					if (log.message == previousMessage) {
						continue;	// Don't draw the current log because it's a duplicate of the previous one and collapse is enabled
					}
				}

                Text text = null;
                // Reuses the pooled Text at the same index when one exists, otherwise clones the
                // template and appends it, which keeps logTexts index-aligned with logs.
                if (i < logTexts.Count) {
                    text = logTexts[i];
                }
				else
				{
                    text = Instantiate(this.temple.gameObject).GetComponent<Text>();
                    this.logTexts.Add(text);
                }

                text.gameObject.SetActive(true);
				text.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
                text.transform.localScale = Vector3.one;
                text.transform.SetParent(textParent);
                text.color = logTypeColors[log.type];
                text.text = log.message;
            }

            // Rebuilds the layout now, so the scroll position set next is computed against the new
            // content size.
            LayoutRebuilder.ForceRebuildLayoutImmediate(textParent.GetComponent<RectTransform>());

            if (this.scrollView != null)
            {
                // A normalized vertical position of 0 is the bottom of the scroll view, where the
                // newest entry is.
                scrollView.verticalNormalizedPosition = 0;
            }       
			isRefreshLogListFinish = true;
		}

		void HandleLog(string message, string stackTrace, LogType type)
        {
            logs.Add(new Log()
            {
                message = message,
                stackTrace = stackTrace,
                type = type,
            });
            TrimExcessLogs();

            // While a full redraw is in progress the new entry is not drawn here.
            if (isRefreshLogListFinish)
            {
                RefreshUIWithLastItem();
            }
        }

        /// <summary>
        /// Draws only logs[Count - 1] into the pool slot of the same index, creating it if the pool
        /// is shorter.
        /// </summary>
        void RefreshUIWithLastItem()
        {
            int index = logs.Count - 1;
            Log log = logs[index];
            Text text = null;
            if (index < logTexts.Count)
            {
                text = logTexts[index];
            }
            else
            {
                text = Instantiate(this.temple.gameObject).GetComponent<Text>();
                this.logTexts.Add(text);
            }

            text.gameObject.SetActive(true);
            text.transform.SetParent(textParent);
            text.GetComponent<RectTransform>().anchoredPosition = Vector3.zero;
            text.transform.localScale = Vector3.one;
            text.color = logTypeColors[log.type];
            text.text = log.message;

            LayoutRebuilder.ForceRebuildLayoutImmediate(textParent.GetComponent<RectTransform>());

            if (this.scrollView != null)
            {
                scrollView.verticalNormalizedPosition = 0;
            }
        }

		/// <summary>
		/// Drops the oldest entries once the list exceeds maxLogs and redraws everything, because
		/// each remaining entry moves to a lower index. Example: maxLogs 1000 and 1001 entries
		/// removes one, then redraws 1000 lines.
		/// </summary>
		void TrimExcessLogs() {
			if (!restrictLogCount) {
				return;
			}
			
			// Mathf.Max turns a negative difference into 0 while the list is under the limit.
			int amountToRemove = Mathf.Max(logs.Count - maxLogs, 0);

			if (amountToRemove == 0) {
				return;
			}
			
			logs.RemoveRange(0, amountToRemove);
			DrawLogsList();
		}
	}
}
