using UnityEngine;

namespace Core.UI
{
    /// <summary>
    ///  动画曲线
    /// </summary>
    public class AnimationCurve : MonoBehaviour
    {
        /// <summary>
        /// Curve edited in the Inspector; Evaluate samples it at the given time for callers such as
        /// Lua.
        /// </summary>
        [SerializeField]
        private UnityEngine.AnimationCurve _curve;

        /// <summary>
        ///  根据时间获取曲线值
        /// </summary>
        /// <param name="time"></param>
        public float Evaluate(float time)
        {
            return _curve.Evaluate(time);
        }
    }
}
