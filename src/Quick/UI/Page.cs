/*
 * Setting IsOn stores the flag and turns the page's GameObject on or off, so the page shows only
 * while it is on.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Quick.UI
{
    //分页的页

    [System.Serializable]
    [AddComponentMenu("UI/Page")]
    public class Page : UIBehaviour
    {
        private bool isOn;

        public bool IsOn
        {
            get { return isOn; }
            set
            {
                isOn = value;
                gameObject.SetActive(isOn);
            }
        }
    }
}
