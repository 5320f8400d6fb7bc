/*
 * Static UI helpers: the device ID, several status getters that return an empty string, fitting a
 * string into a Text component with an ellipsis, resetting a model's rotation before handing it to
 * the scene's DragToRotate, and playing a clip through the main camera's AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;
using LuaFramework;
using UnityKit.Utility;

public class UIHelper
{
    public static string GetDeviceID() {
        Debug.Log("GetDeviceID:" + SystemInfo.deviceUniqueIdentifier);
        return SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// Callers receive "" here, never null.
    /// </summary>
    public static string GetSystemTime() {
        return string.Empty;
    }

    public static string GetWifiState() {
        
        return string.Empty;
    }

    public static string GetSignalState() {
        return string.Empty;
    }
    
    public static string GetElectricState() {
        return string.Empty;
    }

    public static void SetTextWithEllipsis(Text textComponent, string value) {

        TextGenerator textGen = new TextGenerator();

        RectTransform textTransform = textComponent.GetComponent<RectTransform>();

        // Uses the rect's current size so the generator wraps and clips as the component would.
        TextGenerationSettings setting = textComponent.GetGenerationSettings(textTransform.rect.size);


        // 计算出 文字宽度，这样可以获取文字的真实宽度
        textGen.Populate(value, setting);

        // 得到该文本显示出来的真实字符数量。
        int charactersVisible = textGen.characterCountVisible; // 实际可见字符长度

        // 简单计算下
        string updatedText = value;
        if (value.Length > charactersVisible) {
            // Keeps one character fewer than fit, so the text plus the ellipsis stays within the
            // visible count. For example, 15 chars with 10 visible gives 9 + "…"; with none visible
            // only "…" is left.
            updatedText = value.Substring(0, Mathf.Max(charactersVisible - 1, 0));
            updatedText += "…";                    
        }

        textComponent.text = updatedText;
    }

    public static void SetRotateModelTransfrom(Transform target) {

        // Takes the first active DragToRotate found; without one the call does nothing.
        DragToRotate dragRotate = Object.FindObjectOfType<DragToRotate>();
        if (dragRotate == null)return;

        // Rotation is zeroed before handing over, so dragging starts from the default pose.
        target.gameObject.GetComponent<RectTransform>().localEulerAngles = Vector3.zero;
        dragRotate.SetRotateTransform(target);
    }

    /// <summary>
    /// 在控制中，FindObjectOfType方法会报错，先用这个先
    /// </summary>
    /// <param name="clip"></param>
    public static void Player2DSound(AudioClip clip) {
        // Needs an object tagged MainCamera that has an AudioSource; if none is tagged, the
        // GetComponent call throws. Plays at half volume, overlapping earlier one-shots.
        AudioSource source = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();
        source.PlayOneShot(clip, 0.5f);
    }
}
