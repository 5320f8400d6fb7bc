// Stand-in for Unity's UI layout (UnityEngine.UI): layout settings kept; the rebuilder calls the layout interfaces, the built-in groups place nothing. Not Unity's code.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
    }
    public interface ILayoutController { void SetLayoutHorizontal(); void SetLayoutVertical(); }

    public class LayoutElement : UIBehaviour, ILayoutElement
    {
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
    }

    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutController
    {
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        /// <summary>
        /// Unity's layout groups position and size their child RectTransforms in
        /// SetLayoutHorizontal and SetLayoutVertical. In this stub no group, HorizontalLayoutGroup
        /// and GridLayoutGroup included, ever moves or resizes a child.
        /// </summary>
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup { }
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }

    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100f, 100f);
        public Vector2 spacing { get; set; }
    }

    public class ContentSizeFitter : UIBehaviour, ILayoutController
    {
        /// <summary>
        /// Unity's ContentSizeFitter resizes its own RectTransform to the preferred or minimum size
        /// here. This stub's does nothing, so a fitted rect keeps whatever size it was given.
        /// </summary>
        public virtual void SetLayoutHorizontal() { }
        public virtual void SetLayoutVertical() { }
    }

    public class LayoutRebuilder
    {
        public static void MarkLayoutForRebuild(RectTransform rect) { } // nothing is drawn: layout runs when forced
        // inputs from the leaves up, then controllers from the root down; horizontal first, then vertical
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            if (layoutRoot == null) return;
            Inputs(layoutRoot, true); Controllers(layoutRoot, true);
            Inputs(layoutRoot, false); Controllers(layoutRoot, false);
        }
        static bool On(object c) { return !(c is Behaviour b) || b.isActiveAndEnabled; }
        static void Inputs(Transform t, bool horizontal)
        {
            if (!t.gameObject.activeInHierarchy) return;
            for (int i = 0; i < t.childCount; i++) Inputs(t.GetChild(i), horizontal);
            foreach (var e in t.GetComponents<ILayoutElement>())
                if (On(e)) { if (horizontal) e.CalculateLayoutInputHorizontal(); else e.CalculateLayoutInputVertical(); }
        }
        static void Controllers(Transform t, bool horizontal)
        {
            if (!t.gameObject.activeInHierarchy) return;
            foreach (var c in t.GetComponents<ILayoutController>())
                if (On(c)) { if (horizontal) c.SetLayoutHorizontal(); else c.SetLayoutVertical(); }
            for (int i = 0; i < t.childCount; i++) Controllers(t.GetChild(i), horizontal);
        }
    }
}
