/*
 * Keeps a separate RectTransform aligned with a scroll view's content by copying the content's
 * anchored position whenever the scroll value changes, preferring a LoopScrollRect on the same
 * GameObject over a standard ScrollRect.
 */
using UnityEngine;
using UnityEngine.UI;


public class MoveEmojiSprite : MonoBehaviour
{
    public RectTransform _spriteRect;

    private LoopScrollRect loopScroll;
    private ScrollRect scroll;


    // Use this for initialization
    void Start ()
    {
        loopScroll = GetComponent<LoopScrollRect>();
        if(loopScroll == null)
        {
            scroll = GetComponent<ScrollRect> ();
            scroll.onValueChanged.AddListener(OnSrcollViewChanged);
        }
        else
        {
            loopScroll.onValueChanged.AddListener (OnSrcollViewChanged);
        }
    }

    /// <summary>
    /// Ignores the normalized argument and copies the content's anchored position instead, so both
    /// rects share the same anchored offset.
    /// </summary>
    void OnSrcollViewChanged(Vector2 normalizedPosition)
    {
        if(loopScroll != null)
        {
            _spriteRect.anchoredPosition = loopScroll.content.anchoredPosition;
        }
        else
        {
            _spriteRect.anchoredPosition = scroll.content.anchoredPosition;
        }
    }
}
