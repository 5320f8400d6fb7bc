/*
 * Colors a Text component from a boolean toggle value, choosing one inspector color for true and
 * the other for false; Awake caches the Text that RequireComponent guarantees.
 */
using UnityEngine;
using UnityEngine.UI;


namespace UnityKit.Utility
{
    [RequireComponent(typeof(Text))]
    public class ToggleTextColorChange : MonoBehaviour
    {
        private Text _text;

        [SerializeField] private Color _toSetTrueColor;
        [SerializeField] private Color _toSetFalseColor;

        void Awake()
        {
            _text = GetComponent<Text>();
        }

        public void OnToggleChange(bool args)
        {
            // Skips calls that arrive before Awake has cached the Text.
            if (_text != null)
            {
                _text.color = args ? _toSetTrueColor : _toSetFalseColor;
            }
        }
    }
}
