/*
 * Prepares UI graphics for an outline shader. Awake makes sure the graphic uses the
 * "CustomLinear/UI/DefaultOutline" shader, turns on extra canvas vertex channels and marks the
 * vertices dirty. ModifyMesh then grows each triangle outward by OutlineWidth and shifts its UVs
 * to match. It packs the original UV bounds, the outline color and the width into uv1, uv2, uv3,
 * tangent and normal for the shader to read. One static vertex list serves as scratch space for
 * every instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIOutline : BaseMeshEffect
{
	#region property

	/// <summary>
	/// The inspector limits the width to 0–3; the value is added in mesh-local units to both x and
	/// y.
	/// </summary>
	[Range(0, 3)]
	public float OutlineWidth;
    public Color OutlineColor = Color.white;
	#endregion

	#region life .de

    protected override void Awake()
    {
        base.Awake();
        
        if (graphic)
        {
            // The material is replaced when it is missing or uses another shader; each replacement
            // creates a new Material.
            if (graphic.material == null || graphic.material.shader.name!= "CustomLinear/UI/DefaultOutline")
            {
                Shader shader = Shader.Find("CustomLinear/UI/DefaultOutline");
                graphic.material = new Material(shader);
            }

            if (graphic.canvas)
            {
                // Without these channels the canvas would drop the packed uv1, uv2, uv3, tangent
                // and normal data; each check ORs in only a missing flag.
                var channels = graphic.canvas.additionalShaderChannels;
                var uv1 = AdditionalCanvasShaderChannels.TexCoord1;
                if ((channels & uv1) != uv1)
                {
                    graphic.canvas.additionalShaderChannels |= uv1;
                }

                var uv2 = AdditionalCanvasShaderChannels.TexCoord2;
                if ((channels & uv2) != uv2)
                {
                    graphic.canvas.additionalShaderChannels |= uv2;
                }

                var uv3 = AdditionalCanvasShaderChannels.TexCoord3;
                if ((channels & uv3) != uv3)
                {
                    graphic.canvas.additionalShaderChannels |= uv3;
                }

                var tangent = AdditionalCanvasShaderChannels.Tangent;
                if ((channels & tangent) != tangent)
                {
                    graphic.canvas.additionalShaderChannels |= tangent;
                }

                var normal = AdditionalCanvasShaderChannels.Normal;
                if ((channels & normal) != normal)
                {
                    graphic.canvas.additionalShaderChannels |= normal;
                }
            }

            // Forces ModifyMesh to run again so the packed data reaches the new material.
            _Refresh();
        }
    }
	private void _Refresh()
	{
		graphic.SetVerticesDirty();
	}
	#endregion

	#region logic

	public override void ModifyMesh(VertexHelper vh)
	{
		// The stream is a flat triangle list with three vertices per triangle; Clear followed by
		// AddUIVertexTriangleStream rebuilds the mesh from the edited list.
		vh.GetUIVertexStream(m_VetexList);
		_ProcessVertices();
		vh.Clear();
		vh.AddUIVertexTriangleStream(m_VetexList);
	}

	private void _ProcessVertices()
	{
		// The bound is Count-3 inclusive, so each pass reads one full triangle; a list with fewer
		// than three vertices skips the loop.
		for (int vertexIndex = 0, vertexCount = m_VetexList.Count - 3; vertexIndex <= vertexCount; vertexIndex += 3)
		{
			//vertex
			var v1 = m_VetexList[vertexIndex];
			var v2 = m_VetexList[vertexIndex + 1];
			var v3 = m_VetexList[vertexIndex + 2];

			//min & max position
			float minPosX = _Min(v1.position.x, v2.position.x, v3.position.x);
			float minPosY = _Min(v1.position.y, v2.position.y, v3.position.y);
			float maxPosX = _Max(v1.position.x, v2.position.x, v3.position.x);
			float maxPosY = _Max(v1.position.y, v2.position.y, v3.position.y);

			//center
			var center = new Vector2(minPosX + maxPosX, minPosY + maxPosY) * 0.5f;
			Vector2 vector2TriangleX, vector2TriangleY, vector2UVX, vector2UVY;
			var vector2Pos1 = (Vector2) v1.position;
			var vector2Pos2 = (Vector2) v2.position;
			var vector2Pos3 = (Vector2) v3.position;
			// Picks the more horizontal edge as the X edge. For (0,0),(10,0),(10,10), v2-v1=(10,0)
			// scores 1 and v3-v2=(0,10) scores 0, so X is v2-v1 and Y is v3-v2.
			if (Mathf.Abs(Vector2.Dot((vector2Pos2 - vector2Pos1).normalized, Vector2.right)) >
			    Mathf.Abs(Vector2.Dot((vector2Pos3 - vector2Pos2).normalized, Vector2.right)))
			{
				vector2TriangleX = vector2Pos2 - vector2Pos1;
				vector2TriangleY = vector2Pos3 - vector2Pos2;
				vector2UVX = v2.uv0 - v1.uv0;
				vector2UVY = v3.uv0 - v2.uv0;
			}
			else
			{
				vector2TriangleX = vector2Pos3 - vector2Pos2;
				vector2TriangleY = vector2Pos2 - vector2Pos1;
				vector2UVX = v3.uv0 - v2.uv0;
				vector2UVY = v2.uv0 - v1.uv0;
			}

			var minUV = _Min(v1.uv0, v2.uv0, v3.uv0);
			var maxUV = _Max(v1.uv0, v2.uv0, v3.uv0);

			// The color is split across channels: r and g go in uv3, b and a in tangent z and w,
			// and the width in normal z.
			var uv3Param = new Vector2(OutlineColor.r, OutlineColor.g); //color

            var tagentParam = new Vector4(0, 0, OutlineColor.b, OutlineColor.a);

            var NormalParam = new Vector3(0 , 0 , OutlineWidth);
			v1 = _SetNewPosAndUV(v1, OutlineWidth, center, vector2TriangleX, vector2TriangleY, vector2UVX, vector2UVY, minUV, maxUV);
			v1.uv3 = uv3Param;
            v1.tangent = tagentParam;
            v1.normal = NormalParam;
            v2 = _SetNewPosAndUV(v2, OutlineWidth, center, vector2TriangleX, vector2TriangleY, vector2UVX, vector2UVY, minUV, maxUV);
			v2.uv3 = uv3Param;
            v2.tangent = tagentParam;
            v2.normal = NormalParam;
            v3 = _SetNewPosAndUV(v3, OutlineWidth, center, vector2TriangleX, vector2TriangleY, vector2UVX, vector2UVY, minUV, maxUV);
			v3.uv3 = uv3Param;
            v3.tangent = tagentParam;
            v3.normal = NormalParam;

			//output
			m_VetexList[vertexIndex] = v1;
			m_VetexList[vertexIndex + 1] = v2;
			m_VetexList[vertexIndex + 2] = v3;
		}
	}

	private static UIVertex _SetNewPosAndUV(UIVertex pVertex, float pOutLineWidth, Vector2 pPosCenter, Vector2 pTriangleX, Vector2 pTriangleY, Vector2 pUVX, Vector2 pUVY, Vector2 pUVOriginMin, Vector2 pUVOriginMax)
	{
		//1. new pos
		var vector3Pos = pVertex.position;
		// Each vertex moves away from the center on both axes; with width 2, (0,0) goes to (-2,-2)
		// and (10,0) to (12,-2). A coordinate exactly at the center moves in the negative
		// direction.
		float newX = vector3Pos.x > pPosCenter.x ? pOutLineWidth : -pOutLineWidth;
		float newY = vector3Pos.y > pPosCenter.y ? pOutLineWidth : -pOutLineWidth;
		vector3Pos.x += newX;
		vector3Pos.y += newY;
		pVertex.position = vector3Pos;
		//2. new uv
		var vector2UV = pVertex.uv0;
		// UV change per unit of edge length times the move, with the sign flipped when the edge
		// points left. An X edge of (10,0) with a UV delta of (0.1,0) and a move of +2 adds 0.02.
		vector2UV += pUVX / pTriangleX.magnitude * newX * (Vector2.Dot(pTriangleX, Vector2.right) > 0 ? 1 : -1);
		vector2UV += pUVY / pTriangleY.magnitude * newY * (Vector2.Dot(pTriangleY, Vector2.up) > 0 ? 1 : -1);
		pVertex.uv0 = vector2UV;

		//3. uv origin min max
		pVertex.uv1 = pUVOriginMin;
		pVertex.uv2 = pUVOriginMax;

		return pVertex;
	}

	//min/max
	private static float _Min(float pA, float pB, float pC)
	{
		return Mathf.Min(Mathf.Min(pA, pB), pC);
	}

	private static float _Max(float pA, float pB, float pC)
	{
		return Mathf.Max(Mathf.Max(pA, pB), pC);
	}

	private static Vector2 _Min(Vector2 pA, Vector2 pB, Vector2 pC)
	{
		return new Vector2(_Min(pA.x, pB.x, pC.x), _Min(pA.y, pB.y, pC.y));
	}

	private static Vector2 _Max(Vector2 pA, Vector2 pB, Vector2 pC)
	{
		return new Vector2(_Max(pA.x, pB.x, pC.x), _Max(pA.y, pB.y, pC.y));
	}

	#endregion
	#region  db class

	/// <summary>
	/// Shared by every instance; GetUIVertexStream refills it completely at the start of each
	/// ModifyMesh.
	/// </summary>
	private static List<UIVertex> m_VetexList = new List<UIVertex>();

	#endregion
}
