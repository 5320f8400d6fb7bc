/*
 * Snaps a horizontal ScrollRect so that one child of its grid content sits in the centre of the
 * view. Refresh stores, for each child, the content x position that centres it. The end of a drag,
 * or a call to MoveToIndex, picks a target from that list. Update then eases the content toward
 * the target and raises OnCenterMoved when it arrives. When a PoolScroll is assigned, each of its
 * refills triggers Refresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

public class PoolCenterOnChild : MonoBehaviour, IEndDragHandler,IDragHandler
{
    public delegate void OnCenterHandler(int centerChildIndex);
    public event OnCenterHandler onCenter;

    private List<float> _childrenPos = new List<float>();
    public float centerSpeed = 9;
    private float _targetPos;
    private int childCount;
    private int childIndex;
    public ScrollRect _scrollView;
    public PoolScroll poolScroll;
    public GridLayoutGroup grid;
    Transform _container;

    public bool Centering { get; set; }

    public event Action OnCenterMoved;

    public int ChildCount
    {
        get { return childCount; }
    }

    void Awake()
    {
        if (_scrollView == null)
        {
            _scrollView = this.GetComponent<ScrollRect>();
        }
        if (_scrollView == null)
        {
            Debug.LogError("PoolCenterOnChild: No ScrollRect");
            return;
        }
        _container = _scrollView.content;
        if (grid == null)
        {
            grid = _container.GetComponent<GridLayoutGroup>();
        }
        if (grid == null)
        {
            Debug.LogError("PoolCenterOnChild: No GridLayoutGroup on the ScrollRect's content");
            return;
        }
        // Unrestricted movement stops the ScrollRect from clamping or springing the content back
        // while it is eased toward a target.
        _scrollView.movementType = ScrollRect.MovementType.Unrestricted;
        if (poolScroll != null)
        {
            poolScroll.ActionOnRefillCells += Refresh;
        }
        else
        {
            // Without a PoolScroll, the positions are computed once, from the children already
            // present.
            Refresh(_scrollView.content.transform.childCount);
        }
    }

    void OnDestroy()
    {
        if (poolScroll != null)
        {
            poolScroll.ActionOnRefillCells -= Refresh;
        }
    }

    /// <summary>
    /// Example: a view width of 1000, cell width of 200 and spacing of 20 give positions 400, 180,
    /// -40 and so on. Each child is one cell plus one spacing further left. A count of 0 still
    /// stores the first position.
    /// </summary>
    void Refresh(int count)
    {
        childCount = count;
        _childrenPos.Clear();
        //计算第一个子物体位于中心时的位置
        float pos = (_scrollView.GetComponent<RectTransform>().rect.width * 0.5f) - (grid.cellSize.x * 0.5f);
        _childrenPos.Add(pos);
        for (int i = 0; i < childCount - 1; i++)
        {
            pos -= grid.cellSize.x + grid.spacing.x;
            _childrenPos.Add(pos);
        }
        Debug.Log(string.Format("+++++++++++++++计算第一个子物体位于中心时的位置 count:{0}", count));
    }

    /// <summary>
    /// Waits one second, then snaps to the nearest child as if a drag had just ended.
    /// </summary>
    IEnumerator WaitMove()
    {
        yield return new WaitForSeconds(1f);
        OnEndDrag(null);
    }

    void Update()
    {

        if (Centering)
        {
            Vector3 p = _container.localPosition;
            // Each frame the content moves a fraction centerSpeed * deltaTime of the remaining
            // distance, about 15 percent at a speed of 9 and 60 fps. The 0.01 threshold below ends
            // the motion.
            p.x = Mathf.Lerp(_container.localPosition.x, _targetPos, centerSpeed * Time.deltaTime);
            _container.localPosition = p;

            // 当离目标位置足够近时，认为移动已经结束
            if (Mathf.Abs(_container.localPosition.x - _targetPos) < 0.01f)
            {
                Centering = false;
                if (OnCenterMoved != null)
                    OnCenterMoved();
            }
        }
    }

    /// <summary>
    /// An index out of range only logs an error. A valid index sets the target, and FindClosestPos
    /// updates childIndex right away.
    /// </summary>
    public void MoveToIndex(int index)
    {
        Debug.Log(string.Format("=============MoveToIndex index:{0}", index));
        if (index >= 0 && index < childCount)
        {
            Centering = true;
            _targetPos = FindClosestPos(_childrenPos[index]);
        }
        else
            Debug.LogError(string.Format("=============index:{0} max count:{1}", index, childCount));
    }

    /// <summary>
    /// Returns the index once the move has started, or the unchanged index when already at the
    /// first child.
    /// </summary>
    public int MoveLast()
    {
        if (childIndex > 0)
            MoveToIndex(childIndex - 1);
        return childIndex;
    }

    public int MoveNext()
    {
        if (childIndex < childCount - 1)
            MoveToIndex(childIndex + 1);
        return childIndex;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        this.Centering = true;
        _targetPos = FindClosestPos(_container.localPosition.x);
    }

    /// <summary>
    /// Dragging cancels any easing so the content follows the pointer.
    /// </summary>
    public void OnDrag(PointerEventData eventData)
    {
        this.Centering = false;
    }

    public int ChildIndex { get { return childIndex; } }
    /// <summary>
    /// Searches the stored positions in order for the one closest to currentPos, and a tie keeps
    /// the lower index. It updates childIndex and raises onCenter with it. With no children it
    /// returns 0 and index 0.
    /// </summary>
    float FindClosestPos(float currentPos)
    {
        childIndex = 0;

        float closest = 0;
        float distance = Mathf.Infinity;
        for (var i = 0; i < childCount; i++)
        {
            var childPos = _childrenPos[i];
            float dist = Mathf.Abs(childPos - currentPos);

            if (dist < distance)
            {
                distance = dist;
                closest = childPos;
                childIndex = i;
            }
        }
        if (onCenter != null)
            onCenter(childIndex);
        return closest;
    }
}
