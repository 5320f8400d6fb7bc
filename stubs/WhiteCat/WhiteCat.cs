// Stand-in for the WhiteCat tween plug-in (WhiteCat, WhiteCat.Tween). Not its maker's code.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace WhiteCat
{
    public enum UpdateMode { Update, LateUpdate }
    public enum TimeMode { Normal, Unscaled }

    public class ScriptableComponent : MonoBehaviour { }
    public class ScriptableComponentWithEditor : ScriptableComponent { }
}

namespace WhiteCat.Tween
{
    public enum WrapMode { Once, Loop }
    // Manual: enabling resumes where it stopped; OnEnable: each enabling restarts from the start of the current direction.
    public enum PlayMode { Manual, OnEnable }

    // Plays while enabled: normalizedTime moves by deltaTime / duration each frame and every enabled
    // TweenAnimation on the same object gets OnTween(normalizedTime).
    public class Tweener : ScriptableComponentWithEditor
    {
        public abstract class TweenAnimation : ScriptableComponent
        {
            public abstract void OnTween(float factor);
            public virtual void OnRecord() { }
            public virtual void OnRestore() { }
        }

        public float startDelay, enterDelay, duration = 1f;
        public WrapMode wrapMode;
        public PlayMode playMode;
        public UpdateMode updateMode;
        public TimeMode timeMode;
        public bool isForward = true;

        UnityEvent forwardToEnding = new UnityEvent(), backToBeginning = new UnityEvent();
        float time, wait;

        public event UnityAction onForwardToEnding { add { forwardToEnding.AddListener(value); } remove { forwardToEnding.RemoveListener(value); } }
        public event UnityAction onBackToBeginning { add { backToBeginning.AddListener(value); } remove { backToBeginning.RemoveListener(value); } }
        public UnityEvent GetForwardToEnding() { return forwardToEnding; }
        public UnityEvent GetBackToBeginning() { return backToBeginning; }

        // Setting it (clamped to 0..1) samples every animation at once.
        public float normalizedTime
        {
            get { return time; }
            set
            {
                time = Mathf.Clamp01(value);
                foreach (var a in GetComponents<TweenAnimation>()) if (a.enabled) a.OnTween(time);
            }
        }

        public void RecordAnimationStates() { foreach (var a in GetComponents<TweenAnimation>()) a.OnRecord(); }
        public void RestoreAnimationStates() { foreach (var a in GetComponents<TweenAnimation>()) a.OnRestore(); }
        public void ReverseDirection() { isForward = !isForward; }

        // Plays forward from normalizedTime t (backward likewise).
        public void PlayForward(float t) { Play(true, t); }
        public void PlayBackward(float t) { Play(false, t); }

        void Play(bool forward, float t)
        {
            isForward = forward;
            enabled = true;
            normalizedTime = t;
        }

        void OnEnable()
        {
            wait = enterDelay;
            if (playMode == PlayMode.OnEnable) normalizedTime = isForward ? 0f : 1f;
        }

        void Start() { wait += startDelay; }
        void Update() { if (updateMode == UpdateMode.Update) Step(); }
        void LateUpdate() { if (updateMode == UpdateMode.LateUpdate) Step(); }

        void Step()
        {
            float dt = timeMode == TimeMode.Unscaled ? Time.unscaledDeltaTime : Time.deltaTime;
            if (wait > 0f)
            {
                wait -= dt;
                if (wait > 0f) return;
                dt = -wait;
                wait = 0f;
            }
            float d = duration > 0f ? dt / duration : 1f;
            float t = time + (isForward ? d : -d);
            bool atEnd = isForward;
            if (atEnd ? t < 1f : t > 0f) { normalizedTime = t; return; }
            float over = atEnd ? t - 1f : -t;
            if (wrapMode == WrapMode.Once) { normalizedTime = atEnd ? 1f : 0f; enabled = false; }
            else if (wrapMode == WrapMode.Loop) normalizedTime = atEnd ? over % 1f : 1f - over % 1f;
            else { normalizedTime = atEnd ? 1f - over : over; isForward = !atEnd; }
            (atEnd ? forwardToEnding : backToBeginning).Invoke();
        }
    }

    // Interpolates from..to by the factor and writes the result to current.
    public abstract class TweenFromTo<T> : Tweener.TweenAnimation
    {
        public T from, to;
        T recorded;

        public abstract T current { get; set; }

        public override void OnTween(float factor)
        {
            object a = from, b = to, r;
            if (a is float fa) r = fa + ((float)b - fa) * factor;
            else if (a is Vector2 va) r = va + ((Vector2)b - va) * factor;
            else { Vector3 v = (Vector3)a; r = v + ((Vector3)b - v) * factor; }
            current = (T)r;
        }

        public override void OnRecord() { recorded = current; }
        public override void OnRestore() { current = recorded; }
        public void Reset() { from = current; to = current; }
        public void SetFromToCurrent() { from = current; }
        public void SetToToCurrent() { to = current; }
        public void SetCurrentToFrom() { current = from; }
        public void SetCurrentToTo() { current = to; }
    }

    public class TweenFloat : TweenFromTo<float>
    {
        public float value;
        public override float current { get { return value; } set { this.value = value; } }
    }

    public class TweenVector2 : TweenFromTo<Vector2>
    {
        public Vector2 value;
        public override Vector2 current { get { return value; } set { this.value = value; } }
    }

    public class TweenVector3 : TweenFromTo<Vector3>
    {
        public Vector3 value;
        public override Vector3 current { get { return value; } set { this.value = value; } }
    }

    public class TweenPosition : TweenFromTo<Vector3>
    {
        public override Vector3 current { get { return transform.localPosition; } set { transform.localPosition = value; } }
    }

    public class TweenScale : TweenFromTo<Vector3>
    {
        public override Vector3 current { get { return transform.localScale; } set { transform.localScale = value; } }
    }

    public class TweenAnchoredPosition : TweenFromTo<Vector2>
    {
        public override Vector2 current
        {
            get { return GetComponent<RectTransform>().anchoredPosition; }
            set { GetComponent<RectTransform>().anchoredPosition = value; }
        }
    }

    public class TweenCanvasGroupAlpha : TweenFromTo<float>
    {
        public override float current { get { return GetComponent<CanvasGroup>().alpha; } set { GetComponent<CanvasGroup>().alpha = value; } }
    }

    public class TweenSlider : TweenFromTo<float>
    {
        public override float current { get { return GetComponent<Slider>().value; } set { GetComponent<Slider>().value = value; } }
    }

    // Tweens the float property propertyName of material (else of this object's Renderer's material).
    public class TweenMaterialRange : TweenFromTo<float>
    {
        public Material material;
        public string propertyName;

        Material Target { get { return material != null ? material : GetComponent<Renderer>().material; } }
        public override float current { get { return Target.GetFloat(propertyName); } set { Target.SetFloat(propertyName, value); } }
    }
}
