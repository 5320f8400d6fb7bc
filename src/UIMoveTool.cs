/*
 * Moves a GameObject toward a target position over several frames and runs an optional callback on
 * arrival. CreateMoveLine and CreateMove3DLine reuse or add this component, store the transform to
 * move and call InitMoveLine, which arms the motion. Update then picks one of three per-frame
 * steps: world-position SmoothDamp for 3D, and SmoothDamp on anchoredPosition or Lerp on
 * anchoredPosition3D for UI. Each step snaps to the target once the squared distance is within
 * _stopSqrDistance and calls MoveOver, which clears the state and invokes the callback.
 */
using System;
using UnityEngine;
using LuaFramework;

public class UIMoveTool : MonoBehaviour {
    private float _time;
    private bool _startMove;
    private bool _is3D;
    private bool _isSmooth;
    private Vector3 _endPos = Vector3.zero;
    private RectTransform _rect;
    private Transform _3Drect;
    private Vector3 _curVelocity = Vector3.zero;
    /// <summary>
    /// Compared against squared distances, so 0.0006 means roughly 0.0245 units.
    /// </summary>
    private float _stopSqrDistance = 0.0006f;

    private Action _luaFunc;

    //创建一个工具类
    private static UIMoveTool CreateMove2DTool(GameObject target)
    {
        if (target == null)
        {
            return null;    
        }
        // Reusing an existing component means a second call on the same object replaces the
        // running move instead of adding a parallel one.
        UIMoveTool tool = target.GetComponent<UIMoveTool>();
        if (tool == null)
        {
            tool = target.AddComponent<UIMoveTool>();
        }

        return tool;
    }

    //在2D空间中创建一个点移动到另一个点的对象
    public static void CreateMoveLine(GameObject obj, Vector3 endPos, float time, bool isSmooth = false, Action func = null) {
        UIMoveTool tool = CreateMove2DTool(obj);
        if (tool == null) {
            return;
        }
        tool._rect = obj.transform.GetComponent<RectTransform>();
        tool.InitMoveLine(endPos, time, isSmooth, false, func);
    }

    //在3D空间中创建一个点移动到另一个点的对象
    public static void CreateMove3DLine(GameObject obj, Vector3 endPos, float time, bool isSmooth = false, Action func = null) {
        UIMoveTool tool = CreateMove2DTool(obj);
        if (tool == null) {
            return;
        }
        tool._3Drect = obj.transform;
        tool.InitMoveLine(endPos, time, isSmooth, true, func);
    }

    private void InitMoveLine(Vector3 endPos, float time, bool isSmooth, bool is3D = false, Action func = null) {
        _endPos = endPos;
        _startMove = true;
        _isSmooth = isSmooth;
        _time = time;
        _is3D = is3D;
        _luaFunc = func;
    }

    private void Update()
    {
        if (_startMove == false)
        {
            return;
        }

        // _isSmooth is not read for 3D moves; they always use SmoothDamp.
        if (_is3D)
        {
            UpdateValue3DSmooth();
        }
        else if (_isSmooth) {
            UpdateValueSmooth();
        }
        else
        {
            UpdateValue();
        }      
    }

    private void UpdateValue() {
        if (CalculationPos() <= _stopSqrDistance)
        {
            _rect.anchoredPosition3D = _endPos;
            MoveOver();
            return;
        }

        // _time acts as the per-frame Lerp fraction, not a duration: with 0.1 each frame covers a
        // tenth of the remaining gap, so the approach slows as it nears the target.
        Vector3 newPos = Vector3.Lerp(_rect.anchoredPosition3D, _endPos, _time);
        _rect.anchoredPosition3D = newPos;
    }

    private void UpdateValueSmooth() {
        if (CalculationPos() <= _stopSqrDistance) {
            _rect.anchoredPosition3D = _endPos;
            MoveOver();
            return;
        }
        
        // Here _time is SmoothDamp's smooth time; only x and y are read and written, while arrival
        // snaps the full anchoredPosition3D.
        Vector3 newPos = Vector3.SmoothDamp(_rect.anchoredPosition, _endPos, ref _curVelocity, _time);
        _rect.anchoredPosition = newPos;
    }

    private void UpdateValue3DSmooth() {
        if (Calculation3DPos() <= _stopSqrDistance)
        {
            _3Drect.position = _endPos;
            MoveOver();
            return;
        }

        Vector3 newPos = Vector3.SmoothDamp(_3Drect.position, _endPos, ref _curVelocity, _time);
        _3Drect.position = newPos;
    }


    //计算和目标点的距离
    private float CalculationPos()
    {
        Camera uiCamera = Util.GetUICamera();
        // With no UI camera this reports a distance of 0, so the caller snaps straight to the
        // target and finishes.
        if (uiCamera == null) {
            return 0;
        }

        Vector3 pos = gameObject.transform.position;
        Vector3 _endPosTmp = _endPos;

        // Both anchored positions are treated as screen points and projected onto _rect's plane,
        // so the comparison happens in world units; the out parameters replace the initial values
        // of pos and _endPosTmp.
        RectTransformUtility.ScreenPointToWorldPointInRectangle(_rect, _rect.anchoredPosition, uiCamera, out pos);
        RectTransformUtility.ScreenPointToWorldPointInRectangle(_rect, _endPos, uiCamera, out _endPosTmp);
        
        return (pos - _endPosTmp).sqrMagnitude;
    }

    private float Calculation3DPos()
    {
        // World position, matching the position written by UpdateValue3DSmooth.
        Vector3 pos = gameObject.transform.position;
        return (pos - _endPos).sqrMagnitude;
    }

    private void MoveOver()
    {
        // State is cleared before the callback runs, so a callback that starts a new move on this
        // object keeps that move armed.
        _endPos = Vector3.zero;
        _time = 0;
        _startMove = false;
        _isSmooth = false;
        _curVelocity = Vector3.zero;
        if (_luaFunc != null) {
            _luaFunc();
        }
    }
}
