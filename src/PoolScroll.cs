/*
 * Fills a content transform with totalCount cells made from a prefab, reusing earlier cells before
 * creating new ones. Each refill first moves all handed-out cells into an inactive pool, then
 * takes cells from the front of that pool. ActionOnCellRefresh reports each cell, its index and
 * whether it was just created. ActionOnRefillCells reports the count at the end.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

public class PoolScroll : MonoBehaviour
{
    public LoopScrollPrefabSource prefabSource;
    public int totalCount;
    public Transform content;
    private List<RectTransform> listPool = new List<RectTransform>();
    private List<RectTransform> listPoolOut = new List<RectTransform>();

    public event Action<Transform, int, bool> ActionOnCellRefresh;
    public event Action<int> ActionOnRefillCells;

    public void RefillCells()
    {
        if (!Application.isPlaying || prefabSource == null)
            return;
        bool isNew = false;
        int childCount = content.childCount;
        for (int i = 0; i < listPoolOut.Count; i++)
        {
            listPoolOut[i].gameObject.SetActive(false);
            listPool.Add(listPoolOut[i]);
        }
        listPoolOut.Clear();
        // Example: with 5 cells out, a totalCount of 3 reuses 3 cells and leaves 2 inactive under
        // content. A totalCount of 7 reuses all 5 and instantiates 2 more with isNew set to true.
        for (int i = 0; i < totalCount; i++)
        {
            RectTransform rt = null;
            if (listPool.Count > 0)
            {
                isNew = false;
                rt = listPool[0];
                listPool.RemoveAt(0);
            }
            else
            {
                rt = UnityEngine.Object.Instantiate(prefabSource.prefabItem).GetComponent<RectTransform>();
                isNew = true;
            }
            listPoolOut.Add(rt);
            rt.transform.SetParent(content, false);
            rt.gameObject.SetActive(true);
            rt.gameObject.name = string.Format("newitem{0}", i);
            rt.SetSiblingIndex(i);
            if (ActionOnCellRefresh != null)
                ActionOnCellRefresh(rt, i, isNew);
        }
        if (ActionOnRefillCells != null)
            ActionOnRefillCells(totalCount);
    }

}
