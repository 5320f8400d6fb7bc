/*
 * Filters UI raycasts: with isIrregular on, points inside hotArea do not hit this graphic while
 * points elsewhere do, and with it off every point hits. IsIrregular sets the flag from code or
 * events.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewIrregularMask : MonoBehaviour, ICanvasRaycastFilter {

	public RectTransform hotArea;
    public bool isIrregular = false;

    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera) {
        if (isIrregular) {
            return !RectTransformUtility.RectangleContainsScreenPoint(hotArea, sp, eventCamera);
        } else {
            return true;
        }
		
	}

    public void IsIrregular(bool irregular) {
        isIrregular = irregular;
    }
}
