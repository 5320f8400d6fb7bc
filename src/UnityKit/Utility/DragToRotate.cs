/*
 * Turns a target transform around its Y axis while a pointer drags over this object. With no
 * target set, drags do nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace UnityKit.Utility
{
    public class DragToRotate : MonoBehaviour, IDragHandler, IBeginDragHandler, IEndDragHandler
    {

        [SerializeField]
        private Transform _rotateTransform;
        [SerializeField]
        private float _rotateSpeed;
        private Vector2 _position;
        private float rotateY;

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (_rotateTransform != null)
            {
                _position = eventData.position;
                rotateY = this._rotateTransform.localEulerAngles.y;
            }
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (_rotateTransform != null)
            {
                // The angle comes from the starting angle and the total horizontal drag, not from
                // per-frame changes, and X and Z are set to 0. For example, with a speed of 0.5,
                // dragging 100 pixels to the right lowers Y by 50 degrees.
                this._rotateTransform.localEulerAngles = new Vector3(0, rotateY - (eventData.position - _position).x * this._rotateSpeed, 0);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
        }

        public void SetRotateTransform(Transform target)
        {
            this._rotateTransform = target;
        }
    }
}
