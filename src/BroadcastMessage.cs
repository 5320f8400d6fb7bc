/*
 * Queues text messages and scrolls them one at a time across a UI Text from right to left.
 * ShowMessage adds to the queue through a static instance that Awake sets, and Start creates the
 * queue and hides the text, so both must have run before a message is added. Update shows the head
 * of the queue and moves it each frame until it has left the screen. It then removes that message
 * and hides the text.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 滚动广播消息
/// </summary>
public class BroadcastMessage : MonoBehaviour
{
    /// <summary>
    /// Each Awake overwrites this, so with several instances the last one to wake receives every
    /// ShowMessage call.
    /// </summary>
    private static BroadcastMessage _instance;
    [SerializeField]
    private Text _txt;
    [SerializeField]
    float _moveSpeed = 100;
    /// <summary>  
    /// 表示当前广播内容  
    /// </summary>  
    private List<string> _contents;
    /// <summary>  
    /// 是否正在播放  
    /// </summary>  
    private bool _isPlaying = false;
    /// <summary>  
    /// 表示字符是否正在移动  
    /// </summary>  
    private bool _isMoving = false;

    private RectTransform _txtRectTransform;

    private Vector2 _txtPosition;
    private float _target;

    private void Awake()
    {
        _instance = this;
    }

    // Use this for initialization  
    void Start()
    {
        _txtRectTransform = _txt.GetComponent<RectTransform>();
        _contents = new List<string>();
        _txt.enabled = false;
    }


    private void Update()
    {
        // 判断当前是否有广播需要播放  
        if (_contents.Count > 0)
        {
            _isPlaying = true;
        }

        if (_isPlaying)
        {
            // 需要初始化界面  
            if (!_isMoving)
            {
                _txt.enabled = true;
                _isMoving = true;
                _txt.text = _contents[0];
                Debug.Log(_txt.GetComponent<RectTransform>().rect);
                // The start and end points put the text fully off each side of the screen. With
                // Screen.width 1080 and preferredWidth 400 it starts at 740 and ends at -740, so
                // at speed 100 the trip takes 14.8 seconds.
                _txtPosition.x = Screen.width / 2f + _txt.preferredWidth / 2f;
                _txtPosition.y = 0;
                _target = -Screen.width / 2f - _txt.preferredWidth / 2f;
            }
            // MoveTowards does not pass the target, so the position lands exactly on _target and
            // the <= test below fires.
            _txtPosition.x = Mathf.MoveTowards(_txtPosition.x, _target, _moveSpeed * Time.deltaTime);

            _txtRectTransform.anchoredPosition = _txtPosition;

            // 判断是否已经全部消失  
            if (_txtPosition.x <= _target && _isMoving)
            {
                // 将正在显示的公告移除之后，然后判断是否还有需要显示的公告  
                _isMoving = false;
                _isPlaying = false;
                _contents.RemoveAt(0);
                _txt.enabled = false;
            }
        }
    }

    public static void ShowMessage(string content)
    {
        _instance._contents.Add(content);
        Debug.LogError("======" + _instance._contents.Count);
    }
}
