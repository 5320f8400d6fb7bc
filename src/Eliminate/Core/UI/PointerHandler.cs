/*
 * Tells a single click, a double click and a long press apart on a UI object and reports each one
 * through a UnityEvent. Static helpers attach Lua functions to these events. A left click sets a
 * pending flag. If no second click arrives within interval seconds, Update fires onClick; if one
 * does, OnPointerClick fires onDbClick instead. Holding the left button longer than
 * durationThreshold fires onLongClick(true) once, and releasing the button fires
 * onLongClick(false).
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using Core;
using LuaInterface;
using System;

namespace Eliminate.Core.UI
{

    public class PointerHandler : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerExitHandler, IPointerUpHandler
    {
        /// <summary>
        /// This is the double-click window in seconds. Clicks at 0 s and 0.2 s give one onDbClick
        /// and no onClick. A lone click gives onClick on the first frame after 0.3 s have passed.
        /// </summary>
        private float interval = 0.3f;
        /// <summary>
        /// True while a first click waits for a possible second one, and timer measures that wait.
        /// </summary>
        private bool first;
        private float timer;

        public UnityClickTriggerDelegate onClick = new UnityClickTriggerDelegate();
        public UnityClickTriggerDelegate onDbClick = new UnityClickTriggerDelegate();
        public UnityLongTriggerDelegate onLongClick = new UnityLongTriggerDelegate();

        //long press handle
        public float durationThreshold = 1.0f;
        bool isPointerDown = false;
        bool longPressTriggered = false;
        private float timePressStarted;

        void Update()
        {
            if (first)
            {
                timer += Time.deltaTime;
                // While a long press has fired, the pending click is held back instead of being
                // reported.
                if (timer > interval && !longPressTriggered)
                {
                    timer = 0;
                    onClick.Invoke(this.gameObject);
                    first = false;
                }
            }
            // Time is counted from the press recorded in OnPointerDown. The longPressTriggered
            // flag limits this to one call per press.
            if (!longPressTriggered && isPointerDown && Time.time - timePressStarted > durationThreshold)
            {
                longPressTriggered = true;
                onLongClick.Invoke(true);
            }
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
            {
                return;
            }

            if (first)
            {
                onDbClick.Invoke(this.gameObject);
                first = false;
                timer = 0;
            }
            else
            {
                // A click that ends a long press does not start a new single or double click.
                if (!longPressTriggered)
                {
                    first = true;
                }
            }

        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                timePressStarted = Time.time;
                isPointerDown = true;
                longPressTriggered = false;
            }
        }

        /// <summary>
        /// Leaving the object stops the long-press countdown but does not fire onLongClick(false).
        /// </summary>
        public void OnPointerExit(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                isPointerDown = false;
            }
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left)
            {
                isPointerDown = false;
                // Every left-button release reports false, whether or not a long press fired.
                onLongClick.Invoke(false);
            }
        }

        /// <summary>
        /// Makes sure the object has a PointerHandler and a UIPlayerSound, and fills empty sound
        /// names with defaults. Then it adds the Lua function as an onClick listener, so each call
        /// adds one more listener.
        /// </summary>
        public static void AddClick(GameObject go, LuaFunction luafunc)
        {
            PointerHandler listener = go.GetComponent<PointerHandler>();
            if (listener == null) listener = go.AddComponent<PointerHandler>();

            UIPlayerSound uiClickSound = go.GetComponent<UIPlayerSound>();
            if (uiClickSound == null) uiClickSound = go.AddComponent<UIPlayerSound>();
            if (uiClickSound != null)
            {
                if (String.IsNullOrEmpty(uiClickSound.audioABName))
                    uiClickSound.audioABName = "se";
                if (String.IsNullOrEmpty(uiClickSound.audioClipName))
                    uiClickSound.audioClipName = "Se_Ui_Enter";
            }
            listener.onClick.AddListener(delegate (GameObject arg0)
            {
                luafunc.Call(arg0);
            });
        }

        /// <summary>
        /// Adds the handler if it is missing, then removes every runtime onClick listener.
        /// RemoveAllListeners does not remove persistent listeners set in the Inspector.
        /// </summary>
        public static void ClearClick(GameObject go)
        {
            PointerHandler listener = go.GetComponent<PointerHandler>();
            if (listener == null) listener = go.AddComponent<PointerHandler>();
            listener.onClick.RemoveAllListeners();
        }

        /// <summary>
        /// Does the same setup as AddClick, but the Lua function receives the true or false
        /// long-press state.
        /// </summary>
        public static void AddLongClick(GameObject go, LuaFunction luafunc)
        {
            PointerHandler listener = go.GetComponent<PointerHandler>();
            if (listener == null) listener = go.AddComponent<PointerHandler>();

            UIPlayerSound uiClickSound = go.GetComponent<UIPlayerSound>();
            if (uiClickSound == null) uiClickSound = go.AddComponent<UIPlayerSound>();
            if (uiClickSound != null)
            {
                if (String.IsNullOrEmpty(uiClickSound.audioABName))
                    uiClickSound.audioABName = "se";
                if (String.IsNullOrEmpty(uiClickSound.audioClipName))
                    uiClickSound.audioClipName = "Se_Ui_Enter";
            }
            listener.onLongClick.AddListener(delegate (bool arg0)
            {
                luafunc.Call(arg0);
            });
        }

        public static void ClearLongClick(GameObject go)
        {
            PointerHandler listener = go.GetComponent<PointerHandler>();
            if (listener == null) listener = go.AddComponent<PointerHandler>();
            listener.onLongClick.RemoveAllListeners();
        }
    }
}
