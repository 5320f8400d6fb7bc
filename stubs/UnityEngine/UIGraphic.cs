// Stand-in for Unity's UI graphics (UnityEngine.UI): Graphic, Image, mesh building and mesh effects. Not Unity's code.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public struct UIVertex
    {
        public Vector3 position;
        public Vector3 normal;
        public Vector4 tangent;
        public Color32 color;
        public Vector2 uv0, uv1, uv2, uv3;
        public static UIVertex simpleVert = new UIVertex { normal = Vector3.back, tangent = new Vector4(1f, 0f, 0f, -1f), color = new Color32(255, 255, 255, 255) };
    }

    // real vertex and index lists: what a graphic builds and mesh effects rewrite
    public class VertexHelper : IDisposable
    {
        readonly List<Vector3> pos = new List<Vector3>(), nrm = new List<Vector3>();
        readonly List<Color32> col = new List<Color32>();
        readonly List<Vector2> t0 = new List<Vector2>(), t1 = new List<Vector2>(), t2 = new List<Vector2>(), t3 = new List<Vector2>();
        readonly List<Vector4> tan = new List<Vector4>();
        readonly List<int> idx = new List<int>();

        public int currentVertCount { get { return pos.Count; } }
        public int currentIndexCount { get { return idx.Count; } }
        public void Clear() { pos.Clear(); nrm.Clear(); col.Clear(); t0.Clear(); t1.Clear(); t2.Clear(); t3.Clear(); tan.Clear(); idx.Clear(); }
        public void Dispose() { Clear(); }

        public void PopulateUIVertex(ref UIVertex v, int i)
        {
            v.position = pos[i]; v.normal = nrm[i]; v.tangent = tan[i]; v.color = col[i];
            v.uv0 = t0[i]; v.uv1 = t1[i]; v.uv2 = t2[i]; v.uv3 = t3[i];
        }
        public void SetUIVertex(UIVertex v, int i)
        {
            pos[i] = v.position; nrm[i] = v.normal; tan[i] = v.tangent; col[i] = v.color;
            t0[i] = v.uv0; t1[i] = v.uv1; t2[i] = v.uv2; t3[i] = v.uv3;
        }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0, Vector2 uv1, Vector2 uv2, Vector2 uv3, Vector3 normal, Vector4 tangent)
        {
            pos.Add(position); col.Add(color); t0.Add(uv0); t1.Add(uv1); t2.Add(uv2); t3.Add(uv3); nrm.Add(normal); tan.Add(tangent);
        }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0, Vector2 uv1, Vector3 normal, Vector4 tangent) { AddVert(position, color, uv0, uv1, Vector2.zero, Vector2.zero, normal, tangent); }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { AddVert(position, color, uv0, Vector2.zero, UIVertex.simpleVert.normal, UIVertex.simpleVert.tangent); }
        public void AddVert(UIVertex v) { AddVert(v.position, v.color, v.uv0, v.uv1, v.uv2, v.uv3, v.normal, v.tangent); }
        public void AddTriangle(int idx0, int idx1, int idx2) { idx.Add(idx0); idx.Add(idx1); idx.Add(idx2); }
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            if (verts == null) return;
            int s = currentVertCount;
            foreach (var v in verts) AddVert(v);
            for (int i = 0; i + 2 < verts.Count; i += 3) AddTriangle(s + i, s + i + 1, s + i + 2);
        }
        // one vertex per index: a triangle list
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            var v = new UIVertex();
            foreach (int i in idx) { PopulateUIVertex(ref v, i); stream.Add(v); }
        }
    }

    public interface IMeshModifier { void ModifyMesh(VertexHelper verts); }

    public abstract class Graphic : UIBehaviour
    {
        static Material s_DefaultUI;
        [SerializeField] protected Material m_Material;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] bool m_RaycastTarget = true;

        public static Material defaultGraphicMaterial { get { return s_DefaultUI != null ? s_DefaultUI : (s_DefaultUI = new Material(Shader.Find("UI/Default")) { name = "Default UI Material" }); } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }
        public virtual Material material { get { return m_Material != null ? m_Material : defaultMaterial; } set { if (m_Material == value) return; m_Material = value; SetMaterialDirty(); } }
        public virtual Texture mainTexture { get { return null; } }
        public virtual Color color { get { return m_Color; } set { if (m_Color == value) return; m_Color = value; SetVerticesDirty(); } }
        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }
        public RectTransform rectTransform { get { return transform as RectTransform; } }
        public Canvas canvas { get { return GetComponentInParent<Canvas>(); } }
        protected bool useLegacyMeshGeneration { get; set; }

        public virtual void SetAllDirty() { SetLayoutDirty(); SetVerticesDirty(); SetMaterialDirty(); }
        public virtual void SetLayoutDirty() { if (rectTransform != null) LayoutRebuilder.MarkLayoutForRebuild(rectTransform); }
        /// <summary>
        /// Marking vertices or material dirty does nothing here, unlike Unity, which queues the
        /// graphic for a canvas rebuild. BuildMesh is the only way geometry gets made.
        /// </summary>
        public virtual void SetVerticesDirty() { }
        public virtual void SetMaterialDirty() { }
        public virtual void SetNativeSize() { }
        protected override void OnEnable() { base.OnEnable(); SetAllDirty(); }

        // the rect as one quad, two triangles
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            var r = rectTransform != null ? rectTransform.rect : new Rect(0f, 0f, 0f, 0f);
            Color32 c = color;
            vh.Clear();
            vh.AddVert(new Vector3(r.xMin, r.yMin), c, new Vector2(0f, 0f));
            vh.AddVert(new Vector3(r.xMin, r.yMax), c, new Vector2(0f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMax), c, new Vector2(1f, 1f));
            vh.AddVert(new Vector3(r.xMax, r.yMin), c, new Vector2(1f, 0f));
            vh.AddTriangle(0, 1, 2);
            vh.AddTriangle(2, 3, 0);
        }

        // stand-in only: the geometry a canvas rebuild would make (OnPopulateMesh, then every active IMeshModifier here)
        public VertexHelper BuildMesh()
        {
            var vh = new VertexHelper();
            OnPopulateMesh(vh);
            foreach (var m in GetComponents<IMeshModifier>())
                if (!(m is Behaviour b) || b.isActiveAndEnabled) m.ModifyMesh(vh);
            return vh;
        }
    }

    public abstract class MaskableGraphic : Graphic { }

    /// <summary>
    /// Image does not override OnPopulateMesh here, so it builds Graphic's plain coloured quad with
    /// 0–1 UVs. Unity's Image fits the mesh to the sprite's UVs, image type and fillAmount instead.
    /// </summary>
    public class Image : MaskableGraphic
    {
        [SerializeField] Sprite m_Sprite;
        [NonSerialized] Sprite m_OverrideSprite;
        [SerializeField] float m_FillAmount = 1f;
        public Sprite sprite { get { return m_Sprite; } set { if (m_Sprite == value) return; m_Sprite = value; SetAllDirty(); } }
        public Sprite overrideSprite { get { return m_OverrideSprite != null ? m_OverrideSprite : sprite; } set { if (m_OverrideSprite == value) return; m_OverrideSprite = value; SetAllDirty(); } }
        public float fillAmount { get { return m_FillAmount; } set { value = Mathf.Clamp01(value); if (m_FillAmount == value) return; m_FillAmount = value; SetVerticesDirty(); } }
        /// <summary>
        /// The reference pixels per unit is fixed at 100 here, while Unity takes it from the parent
        /// canvas. For example, a 200-pixels-per-unit sprite gives 2, so SetNativeSize halves the
        /// sprite's pixel size.
        /// </summary>
        public float pixelsPerUnit { get { return overrideSprite == null ? 1f : overrideSprite.pixelsPerUnit / 100f; } }
        public override Texture mainTexture { get { return overrideSprite != null ? overrideSprite.texture : base.mainTexture; } }
        public override void SetNativeSize()
        {
            var s = overrideSprite;
            if (s == null || rectTransform == null) return;
            rectTransform.anchorMax = rectTransform.anchorMin;
            rectTransform.sizeDelta = new Vector2(s.rect.width / pixelsPerUnit, s.rect.height / pixelsPerUnit);
            SetAllDirty();
        }
    }

    public abstract class BaseMeshEffect : UIBehaviour, IMeshModifier
    {
        [NonSerialized] Graphic m_Graphic;
        protected Graphic graphic { get { return m_Graphic != null ? m_Graphic : (m_Graphic = GetComponent<Graphic>()); } }
        protected override void OnEnable() { base.OnEnable(); if (graphic != null) graphic.SetVerticesDirty(); }
        protected override void OnDisable() { if (graphic != null) graphic.SetVerticesDirty(); base.OnDisable(); }
        public abstract void ModifyMesh(VertexHelper vh);
    }

    public class GraphicRaycaster : BaseRaycaster
    {
        public override Camera eventCamera
        {
            get { var c = GetComponent<Canvas>(); return c == null || c.renderMode == RenderMode.ScreenSpaceOverlay ? null : c.worldCamera; }
        }
        public override void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList) { } // nothing is drawn, so nothing is hit
    }
}
