/*
 * Gives every active SkinnedMeshRenderer under a game object, the object included, the shader that
 * Shader.Find returns for the same name.
 */
using UnityEngine;

namespace UnityKit.Utility
{
    public class ShaderFind : MonoBehaviour
    {

        public static void FindShader(GameObject go)
        {
            SkinnedMeshRenderer[] renderers = go.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer r in renderers)
            {
                foreach (Material material in r.sharedMaterials)
                {
                    // Works on sharedMaterials, so every object using these materials gets the new
                    // shader.
                    material.shader = Shader.Find(material.shader.name);
                }
            }
        }
    }
}
