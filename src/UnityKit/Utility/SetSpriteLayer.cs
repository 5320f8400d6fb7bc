/*
 * Caches the required SpriteRenderer in Awake and exposes an integer sortingLayer field for the
 * inspector.
 */
using UnityEngine;

namespace UnityKit.Utility
{
    [RequireComponent(typeof(SpriteRenderer))]
    public class SetSpriteLayer : MonoBehaviour
    {
        public int sortingLayer = 0;

        private SpriteRenderer _sprite = null;
        private void Awake()
        {
            _sprite = GetComponent<SpriteRenderer>();
        }

        void Update()
        {
        }
    }
}
