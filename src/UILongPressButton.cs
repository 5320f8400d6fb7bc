/*
 * Turns pointer down and up events on a UI object into press, click and long-press callbacks.
 * OnPointerDown stamps the time and arms the state, and Update polls each frame until the hold
 * outlasts longPressDelay, then invokes the long-press handler on the following frame. OnPointerUp
 * invokes the click handler only if no long press was marked, resets both flags and then invokes
 * the press-up handler.
 */
using UnityEngine;  
using UnityEngine.Events;  
using UnityEngine.Serialization;  
using UnityEngine.UI;  
using UnityEngine.EventSystems;  

[AddComponentMenu("Event/LongPressEvent")]  
public class UILongPressButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
    /// <summary>
    /// Seconds measured with Time.time; a press starting at 3.0 becomes long on the first frame
    /// after 3.2.
    /// </summary>
    private float longPressDelay = .2f;  
    /// <summary>
    /// Each handler starts as an empty lambda, so the handlers can be invoked without a null check
    /// unless a caller assigns null.
    /// </summary>
    public OnClick OnClickHanlder = (obj) => {};  
    public OnLongPress OnLongPressHanlder = (obj) => {};  
    public OnPressDown OnPressDownHanlder = (eventData, gameObject) => {};  
    public OnPressUp OnPressUpHanlder = (eventData, gameObject) => {};  
    
    public delegate void OnClick (GameObject obj);  
    public delegate void OnLongPress (GameObject obj);  
    public delegate void OnPressDown (PointerEventData eventData, GameObject gameObject);  
    public delegate void OnPressUp (PointerEventData eventData, GameObject gameObject);  
    
    bool isTouchDown = false;  
    bool isLongpress = false;  
    float touchBegin = 0;  

    void Update () {  
        if (isTouchDown) {
            if (isLongpress) {  
                // Clearing isTouchDown first makes the long-press handler fire once per press, not
                // every frame while held.
                isTouchDown = false;  
                  
                OnLongPressHanlder(this.gameObject);  
            } else {  
                isLongpress = (Time.time - touchBegin) > longPressDelay;  
            }  
        }  
    }  
    
    public void OnPointerDown (PointerEventData eventData) {  
        touchBegin = Time.time;  
        isTouchDown = true;  
        isLongpress = false;  
        OnPressDownHanlder(eventData, this.gameObject);
    }  
    
    public void OnPointerUp (PointerEventData eventData) {  
        if (!isLongpress) {  
            OnClickHanlder(this.gameObject);  
        }  
        isTouchDown = false;  
        isLongpress = false;  
  
        OnPressUpHanlder(eventData, this.gameObject);  
    }  
}
