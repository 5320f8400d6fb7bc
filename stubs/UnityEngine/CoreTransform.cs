// Stand-in for Unity's Transform and RectTransform (UnityEngine). Not Unity's code.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentT;
        internal readonly List<Transform> children = new List<Transform>();
        internal Vector3 localPos;
        internal Quaternion localRot = Quaternion.identity;
        internal Vector3 localScl = Vector3.one;

        public Transform parent { get { return parentT; } set { SetParent(value, true); } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }
        public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }
        internal bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.parentT) if (t == p) return true; return false; }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (ReferenceEquals(p, parentT)) return;
            if (p != null && p.IsChildOf(this)) return;
            Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
            parentT?.children.Remove(this);
            parentT = p;
            p?.children.Add(this);
            if (worldPositionStays)
            {
                rotation = wr;
                position = wp;
                Vector3 ps = p != null ? p.lossyScale : Vector3.one;
                localScl = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            Lifecycle.Refresh(gameObject);
        }
        internal void SetParentRaw(Transform p) { parentT = p; p?.children.Add(this); }
        static float Div(float a, float b) { return b == 0f ? a : a / b; }

        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                Transform hit = null;
                foreach (var c in t.children) if (c.name == part && Alive(c)) { hit = c; break; }
                if (hit == null) return null;
                t = hit;
            }
            return t;
        }
        /// <summary>
        /// A transform without a parent gives 0 here, where Unity gives its index among the scene's
        /// root objects.
        /// </summary>
        public int GetSiblingIndex() { return parentT == null ? 0 : parentT.children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            // A root transform stays where it is here, where Unity would move it among the scene's
            // root objects.
            if (parentT == null) return;
            var l = parentT.children;
            l.Remove(this);
            l.Insert(System.Math.Max(0, System.Math.Min(index, l.Count)), this);
        }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public virtual Vector3 localPosition { get { return localPos; } set { localPos = value; } }
        public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
        public Vector3 localScale { get { return localScl; } set { localScl = value; } }
        public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                var m = Matrix4x4.TRS(localPosition, localRot, localScl);
                return parentT == null ? m : parentT.localToWorldMatrix * m;
            }
        }
        public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }
        public Vector3 position
        {
            get { return parentT == null ? localPosition : parentT.localToWorldMatrix.MultiplyPoint3x4(localPosition); }
            set { localPosition = parentT == null ? value : parentT.worldToLocalMatrix.MultiplyPoint3x4(value); }
        }
        public Quaternion rotation
        {
            get { return parentT == null ? localRot : parentT.rotation * localRot; }
            set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        }
        public Vector3 lossyScale
        {
            get { return parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl); }
        }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public Vector3 TransformPoint(Vector3 p) { return localToWorldMatrix.MultiplyPoint3x4(p); }
        public Vector3 InverseTransformPoint(Vector3 p) { return worldToLocalMatrix.MultiplyPoint3x4(p); }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public void Translate(Vector3 t, Space relativeTo) { position += relativeTo == Space.World ? t : TransformDirection(t); }
        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }
    }

    public class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);

        Vector2 aMin = new Vector2(0.5f, 0.5f), aMax = new Vector2(0.5f, 0.5f), aPos, size = new Vector2(100f, 100f), piv = new Vector2(0.5f, 0.5f);
        float posZ;

        public Vector2 anchorMin { get { return aMin; } set { aMin = value; } }
        public Vector2 anchorMax { get { return aMax; } set { aMax = value; } }
        public Vector2 anchoredPosition { get { return aPos; } set { aPos = value; } }
        public Vector3 anchoredPosition3D { get { return new Vector3(aPos.x, aPos.y, posZ); } set { aPos = new Vector2(value.x, value.y); posZ = value.z; } }
        public Vector2 sizeDelta { get { return size; } set { size = value; } }
        public Vector2 pivot { get { return piv; } set { piv = value; } }
        public Vector2 offsetMin
        {
            get { return aPos - Vector2.Scale(size, piv); }
            set { var d = value - offsetMin; size -= d; aPos += Vector2.Scale(d, Vector2.one - piv); }
        }
        public Vector2 offsetMax
        {
            get { return aPos + Vector2.Scale(size, Vector2.one - piv); }
            set { var d = value - offsetMax; size += d; aPos += Vector2.Scale(d, piv); }
        }

        internal Rect ParentRect()
        {
            return parentT is RectTransform p ? p.rect : new Rect(0f, 0f, 0f, 0f);
        }
        public Rect rect
        {
            get
            {
                var pr = ParentRect();
                var s = Vector2.Scale(pr.size, aMax - aMin) + size;
                if (!(parentT is RectTransform) && gameObject != null && gameObject.GetComponent("Canvas") != null)
                    s = new Vector2(Screen.width, Screen.height);
                return new Rect(-piv.x * s.x, -piv.y * s.y, s.x, s.y);
            }
        }
        Vector2 AnchorReference()
        {
            var pr = ParentRect();
            var a = aMin + Vector2.Scale(aMax - aMin, piv);
            return pr.min + Vector2.Scale(pr.size, a);
        }
        public override Vector3 localPosition
        {
            get { var r = AnchorReference() + aPos; return new Vector3(r.x, r.y, posZ); }
            set { aPos = new Vector2(value.x, value.y) - AnchorReference(); posZ = value.z; }
        }
        public void GetLocalCorners(Vector3[] corners)
        {
            var r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin, 0f);
            corners[1] = new Vector3(r.xMin, r.yMax, 0f);
            corners[2] = new Vector3(r.xMax, r.yMax, 0f);
            corners[3] = new Vector3(r.xMax, r.yMin, 0f);
        }
        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            var m = localToWorldMatrix;
            for (int i = 0; i < 4; i++) corners[i] = m.MultiplyPoint3x4(corners[i]);
        }
        /// <summary>
        /// Does nothing here, where Unity recomputes the RectTransform's cached layout data. This
        /// stub computes the rect again on each read of rect, localPosition or the corners.
        /// </summary>
        public void ForceUpdateRectTransforms() { }

        internal void CopyRect(RectTransform o) { aMin = o.aMin; aMax = o.aMax; aPos = o.aPos; size = o.size; piv = o.piv; posZ = o.posZ; }
    }
}
