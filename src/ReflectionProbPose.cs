/*
 * Each frame moves the probe to the camera position mirrored about the ground height saved in
 * Awake, then renders it.
 */
using UnityEngine;

public class ReflectionProbPose : MonoBehaviour
{
    public GameObject modelCamera;
    public Transform ground;
    private ReflectionProbe probe;
    private Vector3 groundPos;

    void Awake()
    {
        probe = GetComponent<ReflectionProbe>();

        if (ground != null)
        {
            groundPos = ground.transform.position;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (modelCamera == null)
        {
            return;
        }

        // Example: ground y 0 and camera at y 3 puts the probe at y -3; without a ground, y 0 is
        // used.
        probe.transform.position = new Vector3(modelCamera.transform.position.x, groundPos.y * 2 - modelCamera.transform.position.y, modelCamera.transform.position.z);
        probe.RenderProbe();
    }
}
