// Stand-in for the iTween plug-in. Not iTween's code.
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { }
    public enum LoopType { }

    Vector3 from, to;
    float time, elapsed;

    // Adds an iTween that scales target to scale over time seconds, then removes itself.
    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        iTween t = target.AddComponent<iTween>();
        t.from = target.transform.localScale;
        t.to = scale;
        t.time = time;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float f = time > 0f ? Mathf.Clamp01(elapsed / time) : 1f;
        // iTween's default ease, easeOutExpo; the last frame lands exactly on the end value
        transform.localScale = f >= 1f ? to : from + (to - from) * (1f - Mathf.Pow(2f, -10f * f));
        if (f >= 1f) Destroy(this);
    }
}
