// Stand-in for the LoopScrollRect plug-in (UnityEngine.UI.LoopScrollRect family). Not its maker's code.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LoopScrollRect : UIBehaviour
    {
        public delegate void ActionScrollCellRefresh(Transform cell, int index);

        public class ScrollRectEvent : UnityEvent<Vector2> { }

        public RectTransform content;
        [System.NonSerialized] public ScrollRectEvent onValueChanged = new ScrollRectEvent(); // a copy starts with no listeners
    }

    public class LoopVerticalScrollRect : LoopScrollRect { }

    public class LoopHorizontalScrollRect : LoopScrollRect { }

    [System.Serializable]
    public class LoopScrollPrefabSource
    {
        public GameObject prefabItem;
    }
}
