using UnityEngine;

namespace UnityKit.Utility
{
    public class ShaderFind : MonoBehaviour
    {

        /// <summary>
        /// Swaps each material's shader for the one Shader.Find returns under the same name. These
        /// are shared materials, so every renderer that uses them sees the change.
        /// </summary>
        public static void FindShader(GameObject go)
        {
            SkinnedMeshRenderer[] renderderer = go.GetComponentsInChildren<SkinnedMeshRenderer>();
            foreach (SkinnedMeshRenderer r in renderderer)
            {
                foreach (Material s in r.sharedMaterials)
                {
                    s.shader = Shader.Find(s.shader.name);
                }
            }
        }
    }
}
