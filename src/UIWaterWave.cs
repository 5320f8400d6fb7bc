/*
 * Drives a wave shader on a MeshRenderer. Every frame, in edit mode as well, it writes how far the
 * wave has travelled since PlayWave, along with the wave width, into a property block.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIWaterWave : MonoBehaviour
{
    public MeshRenderer meshRenderer;
    public float waveSpeed = 0.3f;
    public float waveWidth = 0.3f;

    private float waveStartTime;

    void Start()
    {

    }

    void OnEnable()
    {
    }

    public void PlayWave()
    {
        if (meshRenderer)
        {
            waveStartTime = Time.time;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (meshRenderer)
        {
            // Distance grows linearly: 2 s after PlayWave at speed 0.3 it is 0.6. Before the first
            // PlayWave the start time is 0, so the distance counts from startup.
            float curWaveDis = (Time.time - waveStartTime) * waveSpeed;

            // A property block overrides values for this renderer only, leaving the shared
            // material unchanged.
            MaterialPropertyBlock propertyBlock = new MaterialPropertyBlock();
            propertyBlock.SetFloat("_curWaveDis", curWaveDis);
            propertyBlock.SetFloat("_waveWidth", waveWidth);
            meshRenderer.SetPropertyBlock(propertyBlock);
        }
    }
}
