/*
 * Reports press and long-press state of a UI object through two UnityEvent<bool> callbacks and two
 * delegate hooks. Pointer down sets press, calls the down hook and fires pressCallback(true).
 * While press is set, OnUpdateSelected adds Time.deltaTime, and once the total passes 0.75 seconds
 * it fires longPressCallback(true) on every later call. Pointer up fires false on both events and
 * resets the timer. AddLongPress and RemoveLongPress attach and detach Lua functions on
 * longPressCallback.
 */
using System;
using UnityEngine.EventSystems;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
using LuaInterface;

[AddComponentMenu("Event/LongPressEvent")]
public class LongPressEvent : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IUpdateSelectedHandler
{
    //需要注意的是当前脚本绑定的对象不能被其它盖住否则不能触发长按事件
    [Serializable]
    //按钮长按回调类
    public class LongPressUnityEvent : UnityEvent<bool> { }
    //按钮长按回调
    public LongPressUnityEvent pressCallback = new LongPressUnityEvent();
    public LongPressUnityEvent longPressCallback = new LongPressUnityEvent();

    public delegate void OnPressDown(PointerEventData eventData, GameObject gameObject);
    /// <summary>
    /// Defaults to an empty lambda so OnPointerDown can call it without a null check.
    /// </summary>
    public OnPressDown OnPressDownHanlder = (PointerEventData eventData, GameObject gameObject) => { };

    //松开回调
    public delegate void OnPressUp(PointerEventData eventData, GameObject gameObject);
    public OnPressUp OnPressUpHanlder = (PointerEventData eventData, GameObject gameObject) => { };

    private float _elapsedTime = 0.0f;
    private bool press;
    private LuaFunction _luaFunc;

    private void Start()
    {
        _elapsedTime = 0.0f;
    }

    /// <summary>
    /// Adds the component if missing; each call adds another listener, so registering twice calls
    /// the Lua function twice per event.
    /// </summary>
    public static void AddLongPress(GameObject go, LuaFunction func)
    {
        LongPressEvent longPress = go.GetComponent<LongPressEvent>();
        if (longPress == null)
        {
            longPress = go.AddComponent<LongPressEvent>();
        }
        longPress.longPressCallback.AddListener((bool arg) =>
        {
            func.Call(arg);
        });

    }

    public static void RemoveLongPress(GameObject go)
    {
        LongPressEvent longPress = go.GetComponent<LongPressEvent>();
        // Does nothing if the object has no LongPressEvent; pressCallback listeners are kept.
        if (longPress != null)
        {
            longPress.longPressCallback.RemoveAllListeners();
        }
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        press = true;
        OnPressDownHanlder(eventData, this.gameObject); //按下的函数传递
        if (pressCallback != null)
        {
            pressCallback.Invoke(true);
        }
    }

    /// <summary>
    /// The EventSystem calls this only on its currently selected object, so the timer advances only
    /// while this object is selected.
    /// </summary>
    public void OnUpdateSelected(BaseEventData eventData)
    {
        if (press)
        {
            _elapsedTime += Time.deltaTime;
            // No one-shot guard: after 0.75 seconds longPressCallback(true) fires again on each
            // update until release.
            if (_elapsedTime > 0.75 && longPressCallback != null)
            { // 这里0.75表示0.75秒，大家可以自己设置自己喜欢的长按时间,0.75秒已尝试，还算可以
                longPressCallback.Invoke(true);
            }
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        press = false;
        OnPressUpHanlder(eventData, this.gameObject); //松开的函数传递
        if (pressCallback != null)
        {
            pressCallback.Invoke(false);
        }

        if (longPressCallback != null)
        {
            longPressCallback.Invoke(false);
        }
        // Reset on release so the next press counts from zero.
        _elapsedTime = 0.0f;
    }
}
