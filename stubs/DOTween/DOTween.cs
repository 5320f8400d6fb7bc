// Stand-in for the DOTween plug-in (DG.Tweening). Not DOTween's code.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal TweenCallback onComplete;
        internal Transform target;
        internal float duration, elapsed;

        // Applies the eased factor (0..1) to the target.
        internal abstract void Apply(float factor);

        // Advances by dt; true once the tween has reached its end.
        internal bool Step(float dt)
        {
            elapsed += dt;
            float t = duration > 0f ? Mathf.Clamp01(elapsed / duration) : 1f;
            Apply(t * (2f - t)); // DOTween's default ease, OutQuad
            return t >= 1f;
        }
    }

    public class Tweener : Tween
    {
        Vector3 from, to;

        internal Tweener(Transform target, Vector3 to, float duration)
        {
            this.target = target;
            this.to = to;
            this.duration = duration;
            from = target.position;
            TweenRunner.Add(this);
        }

        internal override void Apply(float f)
        {
            target.position = from + (to - from) * f;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) { return new Tweener(target, endValue, duration); }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }
    }

    // Hidden runner on its own GameObject ("[DOTween]"): moves every live tween each frame, from the frame after it was made.
    class TweenRunner : MonoBehaviour
    {
        static TweenRunner instance;
        readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            if (instance == null) instance = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            instance.tweens.Add(t);
        }

        void Update()
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.target == null) { tweens.Remove(t); continue; } // target destroyed: the tween dies
                if (!t.Step(Time.deltaTime)) continue;
                tweens.Remove(t);
                if (t.onComplete != null) t.onComplete();
            }
        }
    }

    public class DOTweenPath : DG.Tweening.Core.ABSAnimationComponent { }
}

namespace DG.Tweening.Core
{
    public abstract class ABSAnimationComponent : MonoBehaviour { }
}
