/*
 * Lazily created singleton that copies its three colours into the ambient ground, equator and sky
 * colours of RenderSettings every frame, in edit mode too. Instance creates a GameObject carrying
 * this component when none has registered, so SetAmbientSkyColor may create one.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EnvironmentUpdater : MonoBehaviour {
    private static EnvironmentUpdater _instance = null;

    public static EnvironmentUpdater GetInstance() {
        return Instance;
    }
    public static EnvironmentUpdater Instance {
        get {
            if (_instance == null) {
                GameObject emptyObj = new GameObject("EnvironmentUpdater");
                _instance = emptyObj.AddComponent<EnvironmentUpdater>();
            }
            return _instance;
        }
    }

    // An updater already in the scene becomes the instance, so no second one is made.
    void Awake() {
        if (_instance == null) {
            _instance = this;
        }
    }

    public Color groundGradient;//地面环境光的渐变颜色
    public Color equatorGradient;//赤道环境光的渐变颜色
    public Color skyGradient;//天空环境光的渐变颜色

    void Update() {
        // Running every frame, this overwrites ambient colours set anywhere else with these
        // fields.
        RenderSettings.ambientGroundColor = groundGradient;
        RenderSettings.ambientEquatorColor = equatorGradient;
        RenderSettings.ambientSkyColor = skyGradient;
    }

    public static void SetAmbientSkyColor(Color color) {
        Instance.skyGradient = color;
    }
}
