/*
 * A MaskableGraphic whose texture, pixel density and preferred size all follow overrideSprite,
 * which falls back to the serialized sprite when no override is set. Assigning a different sprite
 * or override marks the graphic fully dirty so it is rebuilt, while assigning the same one again
 * does nothing. Raycasts always hit at this level, and subclasses override IsRaycastLocationValid
 * to narrow where they do.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityKit.UI.Image
{
    /// <summary>
    /// A sprite graphic that draws its own mesh; subclasses shape it. Layout values come from the
    /// sprite's size in canvas units.
    /// </summary>
    public class BaseImage : MaskableGraphic, ISerializationCallbackReceiver, ICanvasRaycastFilter
    {
        [SerializeField] private Sprite m_Sprite;
        private Sprite m_OverrideSprite;

        public Sprite sprite
        {
            get { return m_Sprite; }
            // The equality check skips SetAllDirty when the same sprite is assigned again, so no
            // needless rebuild is queued.
            set { if (m_Sprite == value) return; m_Sprite = value; SetAllDirty(); }
        }

        public Sprite overrideSprite
        {
            // Setting the override back to null makes this return sprite again.
            get { return m_OverrideSprite == null ? sprite : m_OverrideSprite; }
            set { if (m_OverrideSprite == value) return; m_OverrideSprite = value; SetAllDirty(); }
        }

        public override Texture mainTexture
        {
            get { return overrideSprite == null ? base.mainTexture : overrideSprite.texture; }
        }

        public float pixelsPerUnit
        {
            get { return overrideSprite == null ? 100f : overrideSprite.pixelsPerUnit; }
        }

        public virtual void OnAfterDeserialize() { }
        public virtual void OnBeforeSerialize() { }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }

        public virtual float minWidth { get { return 0; } }
        /// <summary>
        /// Example: a sprite 200 pixels wide at 200 pixels per unit gives 200 * 100 / 200 = 100;
        /// with no sprite the result is 0.
        /// </summary>
        public virtual float preferredWidth { get { return overrideSprite == null ? 0 : overrideSprite.rect.width * 100f / pixelsPerUnit; } }
        public virtual float flexibleWidth { get { return -1; } }
        public virtual float minHeight { get { return 0; } }
        public virtual float preferredHeight { get { return overrideSprite == null ? 0 : overrideSprite.rect.height * 100f / pixelsPerUnit; } }
        public virtual float flexibleHeight { get { return -1; } }
        public virtual int layoutPriority { get { return 0; } }

        public virtual bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            return true;
        }
    }
}
