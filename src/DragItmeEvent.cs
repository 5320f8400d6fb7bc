/*
 * Forwards the event system's begin-drag, drag, drop and end-drag callbacks on this object to four
 * public delegate fields, so other code can react to dragging without subclassing. Each field
 * starts as a no-op lambda, so a callback does nothing until a handler is assigned; the null
 * checks matter only once a field is set to null.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[AddComponentMenu("Event/DragItmeEvent")]
public class DragItmeEvent : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler, IDropHandler
{

    public delegate void OnBeginDragItem(PointerEventData eventData);
    public delegate void OnDragItem(PointerEventData eventData);
    public delegate void OnDropItem(PointerEventData eventData);
    public delegate void OnEndDragItem(PointerEventData eventData);

    /// <summary>
    /// Assigning with = replaces the no-op, while += keeps it in the invocation list, where it is
    /// harmless.
    /// </summary>
    public OnBeginDragItem OnBeginDragItemHanlder = (PointerEventData eventData) => { return; };

    public OnDragItem OnDragItemHanlder = (PointerEventData eventData) => { return; };

    public OnDropItem OnDropItemHanlder = (PointerEventData eventData) => { return; };

    public OnEndDragItem OnEndDragItemHanlder = (PointerEventData eventData) => { return; };
    
    public void OnBeginDrag(PointerEventData eventData)
    {
        if (OnBeginDragItemHanlder != null)
        {
            OnBeginDragItemHanlder(eventData);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (OnDragItemHanlder != null)
        {
            OnDragItemHanlder(eventData);
        }
    }

    public void OnDrop(PointerEventData eventData)
    {
        if (OnDropItemHanlder != null)
        {
            OnDropItemHanlder(eventData);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (OnEndDragItemHanlder != null)
        {
            OnEndDragItemHanlder(eventData);
        }
    }
}
