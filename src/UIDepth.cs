using UnityEngine;

/// <summary>
/// Applies order once in Start; changing it later has no effect.
/// </summary>
[AddComponentMenu("Event/UIDepth")]
public class UIDepth : MonoBehaviour
{
    public int order; 
    //适用于非UICanvas对象的处理
    public bool isUI = true; 

    // Start is called before the first frame update
    void Start()
    {
        if(isUI)
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null)
            {
                canvas = gameObject.AddComponent<Canvas>();
            }

            // overrideSorting lets this canvas sort independently of its parent canvas.
            canvas.overrideSorting = true;
            canvas.sortingOrder = order;
        }
        else
        {
            // Sets the order on every Renderer in the children; inactive ones are excluded by
            // default.
            Renderer[] renders = GetComponentsInChildren<Renderer>();
            foreach (Renderer render in renders)
            {
                render.sortingOrder = order;
            }
        }
    }
}
