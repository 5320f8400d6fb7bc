// Stand-in for Unity's UI controls (UnityEngine.UI): Selectable, Button, Toggle, Slider, Scrollbar, ScrollRect, InputField, Dropdown. Not Unity's code.
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        [SerializeField] bool m_Interactable = true;

        // off when this is not interactable or a CanvasGroup above says so
        public virtual bool IsInteractable()
        {
            if (!m_Interactable) return false;
            for (var t = transform; t != null; t = t.parent)
            {
                var g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled)
                {
                    if (!g.interactable) return false;
                    if (g.ignoreParentGroups) break;
                }
            }
            return true;
        }
        public virtual void Select() { if (EventSystem.current != null) EventSystem.current.SetSelectedGameObject(gameObject); }
        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button == PointerEventData.InputButton.Left && IsActive() && IsInteractable()) Select();
        }
        public virtual void OnPointerUp(PointerEventData eventData) { }
        public virtual void OnSelect(BaseEventData eventData) { }
        public virtual void OnDeselect(BaseEventData eventData) { }
    }

    /// <summary>
    /// This Button presses only on left clicks; Unity's Button also presses on submit through
    /// ISubmitHandler.
    /// </summary>
    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [NonSerialized] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();
        public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }
        void Press() { if (IsActive() && IsInteractable()) m_OnClick.Invoke(); }
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Press(); }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [NonSerialized] ToggleEvent m_OnValueChanged = new ToggleEvent();
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] bool m_IsOn;
        public ToggleEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public ToggleGroup group { get { return m_Group; } set { SetGroup(value); } }
        public bool isOn { get { return m_IsOn; } set { Set(value, true); } }

        void SetGroup(ToggleGroup g)
        {
            if (m_Group != null) m_Group.UnregisterToggle(this);
            m_Group = g;
            if (g != null && IsActive()) { g.RegisterToggle(this); if (m_IsOn) g.NotifyToggleOn(this); }
        }
        internal void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            if (m_Group != null && IsActive() && (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff)))
            {
                m_IsOn = true;
                m_Group.NotifyToggleOn(this, sendCallback);
            }
            if (sendCallback) m_OnValueChanged.Invoke(m_IsOn);
        }
        void Flip() { if (IsActive() && IsInteractable()) isOn = !isOn; }
        public virtual void OnPointerClick(PointerEventData eventData) { if (eventData.button == PointerEventData.InputButton.Left) Flip(); }
        protected override void OnEnable() { base.OnEnable(); SetGroup(m_Group); }
        protected override void OnDisable() { if (m_Group != null) m_Group.UnregisterToggle(this); base.OnDisable(); }
    }

    public class ToggleGroup : UIBehaviour
    {
        readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff { get; set; }
        public void RegisterToggle(Toggle toggle) { if (!toggles.Contains(toggle)) toggles.Add(toggle); }
        public void UnregisterToggle(Toggle toggle) { toggles.Remove(toggle); }
        public void NotifyToggleOn(Toggle toggle) { NotifyToggleOn(toggle, true); }
        public void NotifyToggleOn(Toggle toggle, bool sendCallback)
        {
            if (toggle == null || !toggles.Contains(toggle)) throw new ArgumentException("Toggle " + toggle + " is not part of ToggleGroup " + this);
            foreach (var t in toggles.ToArray()) if (t != toggle) t.Set(false, sendCallback);
        }
        public bool AnyTogglesOn() { return toggles.Exists(t => t.isOn); }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [NonSerialized] SliderEvent m_OnValueChanged = new SliderEvent();
        [SerializeField] float m_Min, m_Max = 1f, m_Value;
        [SerializeField] bool m_WholeNumbers;
        public virtual float value { get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; } set { Set(value, true); } }
        protected virtual void Set(float input, bool sendCallback)
        {
            float v = Mathf.Clamp(input, Mathf.Min(m_Min, m_Max), Mathf.Max(m_Min, m_Max));
            if (m_WholeNumbers) v = Mathf.Round(v);
            if (m_Value == v) return;
            m_Value = v;
            if (sendCallback) m_OnValueChanged.Invoke(v);
        }
    }

    /// <summary>
    /// This Scrollbar has an empty body, unlike Unity's, which has value, size and an
    /// onValueChanged event.
    /// </summary>
    public class Scrollbar : Selectable { }

    public class ScrollRect : UIBehaviour
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1 }
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        [NonSerialized] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        [NonSerialized] Vector2 lastPos;
        public RectTransform content;
        public RectTransform viewport;
        public MovementType movementType = MovementType.Elastic;
        public Vector2 velocity { get; set; }
        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        RectTransform viewRect { get { return viewport != null ? viewport : transform as RectTransform; } }
        // content's rect in the view's space
        Bounds ContentBounds()
        {
            var b = new Bounds(Vector3.zero, Vector3.zero);
            if (content == null || viewRect == null) return b;
            var corners = new Vector3[4];
            content.GetWorldCorners(corners);
            b = new Bounds(viewRect.InverseTransformPoint(corners[0]), Vector3.zero);
            for (int i = 1; i < 4; i++) b.Encapsulate(viewRect.InverseTransformPoint(corners[i]));
            return b;
        }
        float GetNormalized(int axis)
        {
            var c = ContentBounds(); var v = viewRect.rect;
            float hidden = c.size[axis] - v.size[axis];
            if (hidden <= 0f) return v.min[axis] > c.min[axis] ? 1f : 0f;
            return (v.min[axis] - c.min[axis]) / hidden;
        }
        void SetNormalized(float value, int axis)
        {
            if (content == null || viewRect == null) return;
            var c = ContentBounds(); var v = viewRect.rect;
            float hidden = c.size[axis] - v.size[axis];
            float shift = v.min[axis] - value * hidden - c.min[axis];
            if (Mathf.Abs(shift) <= 0.01f) return;
            var p = content.anchoredPosition; p[axis] += shift; content.anchoredPosition = p;
            var vel = velocity; vel[axis] = 0f; velocity = vel;
        }
        public float horizontalNormalizedPosition { get { return GetNormalized(0); } set { SetNormalized(value, 0); } }
        public float verticalNormalizedPosition { get { return GetNormalized(1); } set { SetNormalized(value, 1); } }
        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set { SetNormalized(value.x, 0); SetNormalized(value.y, 1); }
        }
        // a moved content raises onValueChanged once a frame, as Unity does after layout
        protected virtual void LateUpdate()
        {
            if (content == null) return;
            var p = content.anchoredPosition;
            if (p == lastPos) return;
            lastPos = p;
            m_OnValueChanged.Invoke(normalizedPosition);
        }
        protected override void OnEnable() { base.OnEnable(); if (content != null) lastPos = content.anchoredPosition; }
    }

    public class InputField : Selectable
    {
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [Serializable] public class SubmitEvent : UnityEvent<string> { }
        [NonSerialized] SubmitEvent m_OnEndEdit = new SubmitEvent();
        /// <summary>
        /// The text cannot be typed or set here, so onEndEdit always reports this starting text;
        /// Unity's InputField edits and exposes it.
        /// </summary>
        [SerializeField] string m_Text = "";
        [NonSerialized] bool focused;
        public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }

        public void ActivateInputField() { if (IsActive() && IsInteractable()) focused = true; }
        public void DeactivateInputField() { if (!focused) return; focused = false; m_OnEndEdit.Invoke(m_Text); }
        public override void OnDeselect(BaseEventData eventData) { DeactivateInputField(); base.OnDeselect(eventData); }
        public override void OnSelect(BaseEventData eventData) { base.OnSelect(eventData); ActivateInputField(); }
        protected override void OnDisable() { focused = false; base.OnDisable(); }
    }

    /// <summary>
    /// This Dropdown has no options, value or event field, unlike Unity's.
    /// </summary>
    public class Dropdown : Selectable
    {
        [Serializable] public class DropdownEvent : UnityEvent<int> { }
    }
}
