/*
 * Every `time` seconds this moves centerOnChild to the neighbouring index and reverses at either
 * end, so with three children the centered index runs 0, 1, 2, 1, 0, 1. Start subscribes a handler
 * to OnCenterMoved and OnDestroy removes it.
 */
using UnityEngine;
using UnityEngine.UI;
public class LoopListMove : MonoBehaviour
{
    public ScrollRect scrollRect;
    public PoolCenterOnChild centerOnChild;

    Transform content;
    float elapsedTime;
    public float time = 3;
    int addNum = 1;


    void Start()
    {
        centerOnChild.OnCenterMoved += CenterOnChildOnOnCenterMoved;
        content = scrollRect.content;
    }

    void OnDestroy()
    {
        centerOnChild.OnCenterMoved -= CenterOnChildOnOnCenterMoved;
    }

    void CenterOnChildOnOnCenterMoved()
    {
    }

    void OnEnable()
    {
    }

    void Update()
    {

        elapsedTime += Time.deltaTime;
        if (elapsedTime >= time)
        {
            elapsedTime = 0;

            // The direction changes only at the ends; in between, addNum keeps its last value.
            if (centerOnChild.ChildIndex == centerOnChild.ChildCount - 1)
            {
                addNum = -1;
            }
            else if (centerOnChild.ChildIndex == 0)
            {
                addNum = 1;
            }
            centerOnChild.MoveToIndex(centerOnChild.ChildIndex + addNum);
        }
    }

}
