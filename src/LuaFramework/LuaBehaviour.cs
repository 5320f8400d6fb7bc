/*
 * Forwards a component's lifecycle to the Lua table that has the same name as its GameObject,
 * through Util.CallMethod. Lua click handlers are kept in dictionaries keyed by the button
 * GameObject's name. The Button listener calls its handler only while the buttons table still
 * holds it, so RemoveClick and ClearClick cut the handler off without detaching the listener.
 * OnDestroy disposes every stored function, unloads the panel's asset bundle and notifies the Lua
 * Panel and Ctrl tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using LuaInterface;

namespace LuaFramework {
    /// <summary>
    /// 将组件的生命周期和按钮事件转发到同名的Lua脚本
    /// </summary>
    public class LuaBehaviour : View {

        private string data = null;
        /// <summary>
        /// 长按按钮是否触发了点击
        /// </summary>
        private bool isTriggerClick = false;

        // 函数引用表
        private Dictionary<string, LuaFunction> longPressEvent = new Dictionary<string, LuaFunction>();
        private Dictionary<string, LuaFunction> buttons = new Dictionary<string, LuaFunction>();

        protected void Awake() {
            Util.CallMethod(name, "Awake", gameObject);
        }

        protected void OnEnable() {
            Util.CallMethod(name, "OnEnable");
        }

        protected void OnDisable() {
             Util.CallMethod(name, "OnDisable");
        }

        // Use this for initialization
        protected void Start() {
            Util.CallMethod(name, "Start");
        }

        protected void OnClick() {
            Util.CallMethod(name, "OnClick");
        }

        protected void OnClickEvent(GameObject go) {
            Util.CallMethod(name, "OnClick", go);
        }

        /// <summary>
        /// 注册按钮点击事件，保存到Lua函数表
        /// </summary>
        public void AddClick(GameObject go, LuaFunction luafunc) {
            if (go == null || luafunc == null) return;
            // Dictionary.Add throws ArgumentException when another button with the same GameObject
            // name is already registered, so button names must be unique within one behaviour.
            buttons.Add(go.name, luafunc);            

            //lua Button事件定位 
            Button coms = go.GetComponent<Button>();
            if (coms == null) {
                // Adds a Button when none is present, so Lua can bind clicks to any GameObject.
                coms = go.AddComponent<Button>();
            }

            //lua Button 音效定位
            UIPlayerSound comSound = go.GetComponent<UIPlayerSound>();
            if (comSound == null)
                comSound = go.AddComponent<UIPlayerSound>();
            if(comSound != null)
            {
                // Defaults only fill empty fields, so sound names set in the inspector are kept.
                if (string.IsNullOrEmpty(comSound.audioABName))
                    comSound.audioABName = "se";
                if (string.IsNullOrEmpty(comSound.audioClipName))
                    comSound.audioClipName = "Se_Ui_Enter";
            }

            //lua Button绑定方法-C#侧↓
            coms.onClick.AddListener(delegate() {
                // The listener itself is never removed; this lookup turns a click into a no-op
                // once RemoveClick or ClearClick has dropped the function.
                if (buttons.ContainsValue(luafunc)) luafunc.Call(go);
            });
        }
        

        public void AddPressClick(GameObject go, LuaFunction luafunc)
        {
            if (go == null || luafunc == null) return;
            longPressEvent.Add(go.name, luafunc);            

            /*给按钮增加点击事件*/
            Button btn = go.GetComponent<Button>();
            btn.onClick.AddListener(delegate() {
                // Only raises the flag; the stored long-press function is not called from here.
                isTriggerClick = true;
            });
        }

        /// <summary>
        /// 判断btn是否已绑定
        /// </summary>
        public bool IsHaveClick(GameObject go) {
            // A null object reports true, so callers treat it as already bound and skip it.
            if (go == null) return true;
            if (buttons.ContainsKey(go.name) && buttons[go.name] != null) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 移除指定的按钮点击事件
        /// </summary>
        public void RemoveClick(GameObject go) {
            if (go == null) return;
            LuaFunction luafunc = null;
            if (buttons.TryGetValue(go.name, out luafunc)) {
                // The function is disposed and removed together, so the click listener's
                // ContainsValue check fails from then on.
                luafunc.Dispose();
                luafunc = null;
                buttons.Remove(go.name);
            } 
        }

        public void ClearClick() {
            foreach (KeyValuePair<string, LuaFunction> de in buttons) {
                if (de.Value != null) {
                    de.Value.Dispose();
                }
            }
            buttons.Clear();
        }

        protected void OnDestroy() {
            ClearClick();
            foreach (LuaFunction func in longPressEvent.Values) func.Dispose();
            longPressEvent.Clear();
            // Example: "LoginPanel" is lowercased to "loginpanel" and stripped to "login", giving
            // the bundle "login.unity3d".
            string lower_name = name.ToLower().Replace("panel", string.Empty);
            ResManager.UnloadAssetBundle(lower_name + AppConst.ExtName, false); //暂时是只卸载ui资源包
            // Renames the GameObject to "Login", so the next two calls reach the LoginPanel and
            // LoginCtrl tables.
            name = name.Replace("Panel", string.Empty);
            Util.CallMethod(name + "Panel", "OnDestroy", gameObject); //调用lua层注册的函数
            Util.CallMethod(name + "Ctrl", "OnDestroy", gameObject);
            Util.ClearMemory();
            Debug.Log("~" + name + " was destroy!");
        }


    }
}
