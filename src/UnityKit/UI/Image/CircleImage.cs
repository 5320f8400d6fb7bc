using UnityEngine;
using UnityEngine.UI;

namespace UnityKit.UI.Image
{
    /// <summary>
    /// A disc, or a ring of the given thickness when fill is off, built from segements slices and
    /// covering fillPercent (0..100) of the turn, counter-clockwise from the right.
    /// </summary>
    [AddComponentMenu("UI/Circle Image")]
    public class CircleImage : BaseImage
    {
        public float fillPercent = 100f;
        public bool fill = true;
        public float thickness = 5f;
        public int segements = 36;

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            Rect r = rectTransform.rect;
            float outer = Mathf.Min(r.width, r.height) * 0.5f;
            float inner = fill ? 0f : Mathf.Max(0f, outer - thickness);
            int count = Mathf.Max(1, Mathf.RoundToInt(segements * Mathf.Clamp01(fillPercent / 100f)));
            float step = 2f * Mathf.PI / Mathf.Max(1, segements);
            // Each vertex takes the uv of its place in the rect, on the sprite's part of its
            // texture (the whole texture without a sprite).
            Sprite s = overrideSprite;
            Rect uv = s == null ? new Rect(0, 0, 1, 1) : new Rect(s.rect.x / s.texture.width, s.rect.y / s.texture.height,
                s.rect.width / s.texture.width, s.rect.height / s.texture.height);
            void AddVert(Vector2 p) => vh.AddVert(p, color, new Vector2(uv.x + (p.x - r.x) / r.width * uv.width, uv.y + (p.y - r.y) / r.height * uv.height));
            for (int i = 0; i <= count; i++)
            {
                Vector2 dir = new Vector2(Mathf.Cos(i * step), Mathf.Sin(i * step));
                AddVert(r.center + dir * outer);
                AddVert(r.center + dir * inner);
                if (i > 0)
                {
                    int v = i * 2;
                    vh.AddTriangle(v - 2, v, v + 1);
                    vh.AddTriangle(v - 2, v + 1, v - 1);
                }
            }
        }

        public override bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            Vector2 local;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rectTransform, sp, eventCamera, out local))
                return false;
            Rect r = rectTransform.rect;
            Vector2 offset = local - r.center;
            float outer = Mathf.Min(r.width, r.height) * 0.5f;
            float inner = fill ? 0f : Mathf.Max(0f, outer - thickness);
            float distance = offset.magnitude;
            if (distance > outer || distance < inner)
                return false;
            float angle = Mathf.Atan2(offset.y, offset.x) * Mathf.Rad2Deg;
            if (angle < 0) angle += 360f;
            return angle <= 360f * Mathf.Clamp01(fillPercent / 100f);
        }
    }
}
