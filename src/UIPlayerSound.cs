/*
 * Plays a sound, chosen by asset bundle name and clip name, when a button is clicked, when called
 * directly, or when a toggle turns on.
 */
using UnityEngine.UI;
using LuaFramework;

[UnityEngine.AddComponentMenu("UIPlaySound")]
public class UIPlayerSound : UnityEngine.MonoBehaviour
{

    public string audioClipName = string.Empty;
    public string audioABName = "Se";
    public bool isPlayAudio = true;
    void Start()
    {
        var btnSelf = this.GetComponent<Button>();
        if (btnSelf != null)
        {
            btnSelf.onClick.AddListener(OnClick);
        }
    }
    /// <summary>
    /// A click sound needs the component to be enabled and a Button to be present. OnClick checks
    /// only the clip name. PlaySound and OnToggleChange need both names but ignore isPlayAudio and
    /// enabled.
    /// </summary>
    bool canPlay { get { if (!enabled) return false; var btn = this.GetComponent<Button>(); return btn != null; } }

    public void OnClick()
    {
        if (isPlayAudio && canPlay && audioClipName != string.Empty)
        {
            AudioMgr.Instance.PlaySound(audioABName, audioClipName);
        }
    }

    public void PlaySound()
    {
        if(audioClipName != string.Empty && audioABName != string.Empty)
        {
            AudioMgr.Instance.PlaySound(audioABName, audioClipName);
        }
    }

    public void OnToggleChange(bool args)
    {
        if (audioClipName != string.Empty && audioABName != string.Empty && args)
        {
            AudioMgr.Instance.PlaySound(audioABName, audioClipName);
        }
    }
}
