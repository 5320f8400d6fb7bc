/*
 * Shows one cell of a sizeX by sizeY grid on the renderer's main texture by writing tiling and
 * offset into _MainTex_ST through a MaterialPropertyBlock, which overrides the value on this
 * renderer without changing the material. Runs in edit mode too, and with isUpdate set it
 * recomputes every frame.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SetMaterialOffest : MonoBehaviour {
    public Renderer renderer;

    private Vector2 Tiling;
    private Vector2 Offset;
    public bool isUpdate = false;

    public int x;
    public int y;
    public int sizeX = 1;
    public int sizeY = 1;

    // Use this for initialization
    void Start () {

        if (renderer==null) {
            renderer = GetComponent<Renderer>();
        }

        if (renderer) {
            Tiling.x = 1f / sizeX;
            Tiling.y = 1f / sizeY;
            Offset.x = x * (1f / sizeX);
            // Rows count from the top: with sizeY 4 and y 0 the offset is 1 - 1 * 0.25 = 0.75, the
            // top quarter.
            Offset.y = 1 - (y + 1) * (1f / sizeY);
            MaterialPropertyBlock block = new MaterialPropertyBlock();
            block.SetVector("_MainTex_ST", new Vector4(Tiling.x, Tiling.y, Offset.x, Offset.y));
            renderer.SetPropertyBlock(block);
        }

    }
	
	// Update is called once per frame
	void Update () {
        if (isUpdate) {
            Start();
        }
    }
}
