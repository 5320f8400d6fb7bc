/*
 * Keeps a particle system's texture sheet start frame at the serialized _startFrame divided by 10.
 * It reapplies the value every frame and at once from SetStartFrame.
 */
using UnityEngine;

namespace Eliminate
{
    [RequireComponent(typeof(ParticleSystem))]
    public class FixTextureSheetAnimation : MonoBehaviour
    {
        [SerializeField]
        private float _startFrame = 0;
        private ParticleSystem _particle;

        void Awake()
        {
            _particle = GetComponent<ParticleSystem>();
        }

        public void SetStartFrame(float value)
        {
            _startFrame = value;
            var textureSheetAnimation = _particle.textureSheetAnimation;
            // Needs Awake to have set _particle; e.g. value 5 gives startFrame 0.5.
            textureSheetAnimation.startFrame = _startFrame / 10;
        }

        void Update()
        {
            // The module is a struct, but its setters write through to the particle system.
            var textureSheetAnimation = _particle.textureSheetAnimation;
            textureSheetAnimation.startFrame = _startFrame / 10;
        }
    }
}
