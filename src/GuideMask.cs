/*
 * Draws a UI graphic over its whole rect except a rectangular hole around _target, and lets input
 * through only inside that hole. Play and PlaySlot show the mask and move and resize _target onto
 * the element to highlight. RefreshView then measures _target in the mask's local space and marks
 * the graphic dirty when the bounds change, which rebuilds the mesh in OnPopulateMesh. RefreshView
 * runs every LateUpdate, so the hole follows _target; while _target is null or inactive, the last
 * bounds are kept.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class GuideMask : MaskableGraphic, ICanvasRaycastFilter
{
    [SerializeField]
    RectTransform _target;

    [SerializeField]
    private Vector2 _targetMin; // bottom-left corner of target RectTransform, relative to bottom-left corner of mask RectTransform

    [SerializeField]
    private Vector2 _targetMax; // upper-right corner of target RectTransform, relative to bottom-left corner of mask RectTransform

    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        // The mask counts as hit everywhere except inside _target, so clicks there reach whatever
        // lies below.
        return !RectTransformUtility.RectangleContainsScreenPoint(_target, sp, eventCamera);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    public void Play(RectTransform target)
    {
        gameObject.SetActive(true);

        // Bounds come in the mask's local space, so the centre is converted back to world space
        // for PlaceTarget.
        var calcTargetBounds = RectTransformUtility.CalculateRelativeRectTransformBounds(transform, target);

        PlaceTarget(transform.TransformPoint(calcTargetBounds.center), calcTargetBounds.size);
    }

    public void PlaySlot(Transform target)
    {
        Vector3 pos = LuaFramework.Util.GetPositionCameraToCamera("MainCamera", "UICamera",target.position);
        gameObject.SetActive(true);

        // The hole is a fixed 82 by 82 units, whatever the size of the target.
        PlaceTarget(pos, new Vector2(82, 82));
    }

    void PlaceTarget(Vector3 pos, Vector2 size)
    {
        // With both anchors and the pivot at the centre, sizeDelta is the exact size and position
        // sets the centre.
        _target.anchorMax = new Vector2(0.5f, 0.5f);
        _target.anchorMin = new Vector2(0.5f, 0.5f);
        _target.pivot = new Vector2(0.5f, 0.5f);
        _target.sizeDelta = size;
        _target.position = pos;
        // Zeroes the local depth left by setting a world position, keeping the hole in the mask's
        // plane.
        _target.anchoredPosition3D = new Vector3(_target.anchoredPosition3D.x, _target.anchoredPosition3D.y, 0);

        // Layout is forced and LateUpdate called directly, so the hole moves in this frame.
        _target.ForceUpdateRectTransforms();

        LateUpdate();
    }


    protected override void OnPopulateMesh(VertexHelper toFill)
    {
        toFill.Clear();

        Rect rect = rectTransform.rect;
        // Outer corners sit half the size either side of the local origin, the frame RefreshView
        // measures the hole in: a top-left, b bottom-left, c top-right, d bottom-right.
        var a = new Vector2(-rect.width / 2, rect.height / 2);
        var b = new Vector2(-rect.width / 2, -rect.height / 2);
        var c = new Vector2(rect.width / 2, rect.height / 2);
        var d = new Vector2(rect.width / 2, -rect.height / 2);

        var tl = new Vector2(_targetMin.x, _targetMax.y);
        var bl = _targetMin;
        var tr = _targetMax;
        var br = new Vector2(_targetMax.x, _targetMin.y);

        // The eight vertices alternate between outer corners and hole corners, going round from
        // the bottom-left.
        toFill.AddVert(b, color, Vector2.zero);//0
        toFill.AddVert(bl, color, Vector2.zero);//1
        toFill.AddVert(br, color, Vector2.zero);//2
        toFill.AddVert(d, color, Vector2.zero);//3
        toFill.AddVert(tr, color, Vector2.zero);//4
        toFill.AddVert(c, color, Vector2.zero);//5
        toFill.AddVert(tl, color, Vector2.zero);//6
        toFill.AddVert(a, color, Vector2.zero);//7

        // Four quads of two triangles frame the hole (bottom, right, top, left), and the inner
        // rectangle gets none, so nothing is drawn there.
        toFill.AddTriangle(0, 1, 2);
        toFill.AddTriangle(2, 3, 0);

        toFill.AddTriangle(3, 2, 4);
        toFill.AddTriangle(4, 5, 3);

        toFill.AddTriangle(6, 7, 5);
        toFill.AddTriangle(5, 4, 6);

        toFill.AddTriangle(7, 6, 1);
        toFill.AddTriangle(1, 0, 7);
    }

    void LateUpdate()
    {
        RefreshView();
    }

    void RefreshView()
    {

        Vector2 newTargetMin, newTargetMax;

        // activeSelf checks only the target's own flag, not whether its parents are active.
        if (_target != null && _target.gameObject.activeSelf)
        {
            var targetBounds = RectTransformUtility.CalculateRelativeRectTransformBounds(transform, _target);
            newTargetMin = targetBounds.min;
            newTargetMax = targetBounds.max;
        }
        else
        {
            newTargetMin = _targetMin;
            newTargetMax = _targetMax;
        }

        // Rebuilding only on a change keeps the mesh from being regenerated every frame.
        if (_targetMin != newTargetMin || _targetMax != newTargetMax)
        {
            _targetMin = newTargetMin;
            _targetMax = newTargetMax;
            SetAllDirty();
        }
    }
}
