/*
 * Copies each rendered camera frame to the screen through an optional shader material, also in
 * edit mode.
 */
using UnityEngine;
using UnityEngine.UI;
[ExecuteInEditMode]
public class Linear : MonoBehaviour {
	public Material effectMaterial;
	private void OnRenderImage(RenderTexture src, RenderTexture dest)
	{
		if (effectMaterial != null) 
		{
			effectMaterial.SetTexture("_MainTex", src);
			Graphics.Blit(src, dest, effectMaterial);
		}
		else 
		{
			// With no material set, the frame is copied unchanged.
			Graphics.Blit(src, dest);
		}
	}
}
