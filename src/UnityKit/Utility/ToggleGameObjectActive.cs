/*
 * Shows or hides its own game object from a boolean toggle event, inverting the value when
 * isReversal is set in the inspector.
 */
using UnityEngine;

namespace UnityKit.Utility
{
    public class ToggleGameObjectActive : MonoBehaviour
    {
        [SerializeField] private bool isReversal = false;
        void Awake()
        {

        }

        void Start()
        {
        }

        public void OnToggleChange(bool args)
        {
            if (isReversal)
            {
                // With isReversal set, a true value hides the object.
                this.gameObject.SetActive(!args);
            }
            else
            {
                this.gameObject.SetActive(args);
            }
        }
    }
}
