/*
 * Replays one Spine animation on track 0 after random pauses while the object is enabled. Each
 * finished play starts the next wait, and disabling the object stops any pending wait.
 */
namespace Core.UI
{
    using System.Collections;
    using UnityEngine;
    using Spine.Unity;
    using Spine;

    [RequireComponent(typeof(SkeletonGraphic))]
    public class SpineAnimationDelay : MonoBehaviour
    {
        public string animationName;
        private float delay = 0;
        private SkeletonGraphic skel;
        /// Use this for initialization
        private void Awake()
        {
            skel = this.GetComponent<SkeletonGraphic>();
        }

        void OnEnable()
        {
            // With integer arguments Random.Range returns a whole number from 5 to 14, because 15
            // is excluded.
            delay = Random.Range(5, 15);
            this.StartCoroutine(PlayAnimation());
        }

        private void OnDisable()
        {
            this.StopAllCoroutines();
        }

        private IEnumerator PlayAnimation()
        {
            yield return new WaitForSeconds(delay);
            skel.AnimationState.SetAnimation(0, animationName, false).Complete += delegate (TrackEntry entry)
            {
                delay = Random.Range(5, 15);
                this.StartCoroutine(PlayAnimation());
            };
        }
    }
}
