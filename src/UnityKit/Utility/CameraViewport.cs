/*
 * Letterboxes the camera so it keeps the serialized width-to-height ratio when the screen is
 * taller than that ratio.
 */
using UnityEngine;
using LuaFramework;

namespace UnityKit.Utility
{
    [RequireComponent(typeof(Camera))]
    public class CameraViewport : MonoBehaviour
    {
        private Camera camera;

        [SerializeField]
        private float width = 1080;
        [SerializeField]
        private float height = 1920;

        void Awake()
        {
            this.camera = GetComponent<Camera>();
            Reset();
        }

        private void Reset()
        {
            // This is the fraction of screen height left over at the target ratio. For example, a
            // 1080x2400 screen needs 1920 rows, so resizeScreen is 0.2 and the viewport becomes y
            // 0.1 with height 0.8. Wider screens give a value of 0 or less and are left unchanged.
            float resizeScreen = (Screen.height - Screen.width * this.height / this.width) / Screen.height;
            if (resizeScreen > 0)
            {
                camera.rect = new Rect(0, resizeScreen / 2, 1, 1 - resizeScreen);
            }
        }
    }
}
