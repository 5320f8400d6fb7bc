/*
 * Forwards pointer down, up and click events that reach this object to the objects under the
 * pointer, while isPenetrate is true. PassEvent raycasts all UI at the event position and runs the
 * same handler on each hit other than the one the event originally targeted, skipping any whose
 * name contains "Mask". It stops after the first hit carrying a Button.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class PenetrateClick : MonoBehaviour, IPointerClickHandler, IPointerDownHandler,IPointerUpHandler
{
    bool isPenetrate = true;
    
    public void OnPointerDown(PointerEventData eventData)
    {
        if (this.isPenetrate)
        {
            PassEvent(eventData, ExecuteEvents.pointerDownHandler);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        if (this.isPenetrate)
        {
            PassEvent(eventData, ExecuteEvents.pointerUpHandler);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (this.isPenetrate)
        {
            PassEvent(eventData, ExecuteEvents.pointerClickHandler);
        }
    }

    /// <summary>
    /// Turns forwarding on or off; it starts on.
    /// </summary>
    public void IsPenetrate(bool penetrate)
    {
        isPenetrate = penetrate;
    }

    /// <summary>
    /// 把事件透下去
    /// </summary>
    public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {
        List<RaycastResult> results = new List<RaycastResult>();
        // Results come back in the EventSystem's hit order, and forwarding follows that order.
        EventSystem.current.RaycastAll(data, results);

        GameObject curItemObj = data.pointerCurrentRaycast.gameObject;
        int count = 0;
        for (int i = 0; i < results.Count; i++)
        {
            if (curItemObj != results[i].gameObject)
            {
                if (results[i].gameObject.name.IndexOf("Mask") != -1)
                {
                    continue;
                }
                Debug.Log(string.Format(">>>>>>>>>>>>PassEvent num:{0}  NAME:{1} parent:{2}", count, results[i].gameObject.name, results[i].gameObject.transform.parent));
                ExecuteEvents.Execute(results[i].gameObject, data, function);

                Button btn = results[i].gameObject.GetComponent<Button>();
                if (btn!=null)
                {
                    count++;
                }
                // Every non-Button hit before the first Button still receives the handler.
                // Example: hits self, Image, Button, Text forwards to Image and Button, then
                // stops.
                if (count == 1)
                {
                    break;
                }
            }
        }
    }
}
