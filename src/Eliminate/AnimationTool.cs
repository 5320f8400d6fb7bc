/*
 * Component with one public flag, isAuto, and an empty Start method.
 */
using Unity.Collections;
using UnityEngine;
using Animator = UnityEngine.Animator;

namespace Eliminate
{
    public class AnimationTool : MonoBehaviour
    {
        public bool isAuto;
    
        private void Start()
        {
        }
    }
}
