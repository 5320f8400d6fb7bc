/*
 * Recolours a UI graphic's mesh with a colour gradient along the horizontal or vertical axis.
 * ModifyMesh finds the mesh's extent on the chosen axis and maps each vertex's coordinate to a
 * position from 0 to 1. It shifts that position by Offset, samples EffectGradient there and merges
 * the sample with the vertex colour through BlendColor. The property setters only store their
 * value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Core.UI
{
    ///<summary>
    /// Used to modulate the Text Color on Y OR X axis
    ///</summary> 
    [AddComponentMenu("UI/Effects/UGUI_Gradient")]
    public class Gradient : BaseMeshEffect
    {
        public enum Type { Horizontal, Vertical }
        public enum Blend { Override, Add, Multiply }

        [SerializeField]private Type _gradientType = Type.Horizontal;
        /// <summary>
        /// Subtracted from the normalized position before sampling, so a positive value shifts the
        /// gradient toward the far end of the axis.
        /// </summary>
        [Range(-1f,1f)][SerializeField]private float _offset = 0f;
        [SerializeField]private Blend _blendMode = Blend.Multiply;
        [SerializeField]private UnityEngine.Gradient _effectGradient = new UnityEngine.Gradient
        {
            colorKeys = new GradientColorKey[] { new GradientColorKey(Color.black, 0f), new GradientColorKey(Color.white, 1f) }
        };

        public Blend BlendMode { get { return _blendMode; } set { _blendMode = value; } }
        public UnityEngine.Gradient EffectGradient { get { return _effectGradient; } set { _effectGradient = value; } }
        public Type GradientType { get { return _gradientType; } set { _gradientType = value; } }
        public float Offset { get { return _offset; } set { _offset = value; } }

        public override void ModifyMesh(VertexHelper helper)
        {
            // Nothing changes while the component is inactive or has no vertices, which also keeps
            // the bounds search from indexing an empty list.
            if (!IsActive() || helper.currentVertCount == 0)
                return;

            List<UIVertex> _vertexList = new List<UIVertex>();
            helper.GetUIVertexStream(_vertexList);

            int _vertCount = _vertexList.Count;
            switch (GradientType)
            {
                case Type.Horizontal:
                    float _left = _vertexList[0].position.x;
                    float _right = _vertexList[0].position.x;
                    float _distance = 0f;
                    // Index 0 seeds both bounds, so the scan covers the rest. Because left never
                    // exceeds right, the else-if cannot miss a new minimum.
                    for (int i = _vertCount - 1; i >= 1; --i)
                    {
                        _distance = _vertexList[i].position.x;
                        if (_distance > _right)
                            _right = _distance;
                        else if (_distance < _left)
                            _left = _distance;
                    }

                    // This is the reciprocal of the extent. With left -50 and right 50 it is 0.01,
                    // so a vertex at x 0 samples at 0.5, or at 0.3 with Offset 0.2.
                    float _width = 1 / (_right - _left);
                    UIVertex _v = new UIVertex();
                    // The bounds come from the triangle stream, but colours are written to the
                    // helper's indexed vertices, one for each entry of currentVertCount.
                    for (int i = 0; i < helper.currentVertCount; i++)
                    {
                        helper.PopulateUIVertex(ref _v, i);
                        _v.color = BlendColor(_v.color, EffectGradient.Evaluate((_v.position.x - _left) * _width - Offset));
                        helper.SetUIVertex(_v, i);
                    }

                    break;
                case Type.Vertical:
                    float _down = _vertexList[0].position.y;
                    float _up = _vertexList[0].position.y;
                    float _vertical = 0f;
                    for (int i = _vertCount - 1; i >= 1; --i)
                    {
                        _vertical = _vertexList[i].position.y;
                        if (_vertical > _up)
                            _up = _vertical;
                        else if (_vertical < _down)
                            _down = _vertical;
                    }

                    float _height = 1 / (_up - _down);
                    UIVertex _iv = new UIVertex();
                    for (int i = 0; i < helper.currentVertCount; i++)
                    {
                        helper.PopulateUIVertex(ref _iv, i);
                        _iv.color = BlendColor(_iv.color, EffectGradient.Evaluate((_iv.position.y - _down) * _height - Offset));
                        helper.SetUIVertex(_iv, i);
                    }

                    break;
            }
        }

        /// <summary>
        /// Override falls to the default branch and returns the gradient colour unchanged. Add sums
        /// the channels, alpha included. Multiply scales each channel, so white vertices show the
        /// gradient exactly.
        /// </summary>
        Color BlendColor(Color colorA, Color colorB)
        {
            switch (BlendMode)
            {
                default:
                    {
                        return colorB;
                    }
                case Blend.Add:
                    {
                        return colorA + colorB;
                    }
                case Blend.Multiply:
                    {
                        return colorA * colorB;
                    }
            }
        }
    }
}
