/*
 * Sets this object's RectTransform anchored position to the x and y of the given vector, ignoring
 * z.
 */
using UnityEngine;

public class MoveViewTools : MonoBehaviour
{
    void OnUpdate(Vector3 position)
    {
        RectTransform rect = (RectTransform)gameObject.transform;
        rect.anchoredPosition = new Vector2(position.x, position.y);
    }
}
