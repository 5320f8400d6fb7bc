/*
 * Tests mesh-building UI graphics by calling BuildMesh and reading vertices back with V. Raycast
 * filters are tested through IsRaycastLocationValid, and renderer effects by reading property
 * blocks or transforms after frames. Rects come from UiTestKit.Rect and are centred on their own
 * origin, so a 100 by 100 rect spans -50 to 50. Cam makes tagged orthographic cameras for the
 * tests that map between the 3D scene and the screen.
 */
using Eliminate;
using LuaFramework;
using UnityEngine;
using UnityEngine.UI;
using UnityKit.UI.Image;
using UnityKit.Utility;
using Xunit;

public class UiMeshTests
{
    static UIVertex V(VertexHelper vh, int i)
    {
        var v = new UIVertex();
        vh.PopulateUIVertex(ref v, i);
        return v;
    }

    static Camera Cam(string tag, float size, float z)
    {
        var cam = new GameObject(tag).AddComponent<Camera>();
        cam.tag = tag;
        cam.orthographic = true;
        cam.orthographicSize = size;
        cam.transform.position = new Vector3(0, 0, z);
        return cam;
    }

    [Fact]
    public void GradientColoursVerticesAlongItsAxis()
    {
        TestEnv.Reset();
        var img = UiTestKit.Rect("img", null, 200, 100).gameObject.AddComponent<Image>();
        img.color = new Color(0.5f, 0.5f, 0.5f, 1);
        var g = img.gameObject.AddComponent<Core.UI.Gradient>();

        var vh = img.BuildMesh();
        Assert.Equal(new Color32(0, 0, 0, 255), V(vh, 0).color);
        Assert.Equal(new Color32(0, 0, 0, 255), V(vh, 1).color);
        // 128 is 0.5 × 255 = 127.5 rounded, and Color32Near allows one step either way. Vertices 0
        // and 1 form the left edge, so by default the left is black and the right keeps the image
        // colour.
        Assert.Equal(new Color32(128, 128, 128, 255), V(vh, 2).color, new Color32Near());
        Assert.Equal(new Vector3(100, 50, 0), V(vh, 2).position);

        g.GradientType = Core.UI.Gradient.Type.Vertical;
        // Vertical Override at offset 0.5 gives a black bottom and image-coloured top vertices;
        // vertices 1 and 2 share the top edge and match.
        g.BlendMode = Core.UI.Gradient.Blend.Override;
        g.Offset = 0.5f;
        vh = img.BuildMesh();
        Assert.Equal(new Color32(0, 0, 0, 255), V(vh, 0).color);
        Assert.Equal(new Color32(128, 128, 128, 255), V(vh, 1).color, new Color32Near());
        Assert.Equal(V(vh, 1).color, V(vh, 2).color);
    }

    class Color32Near : System.Collections.Generic.IEqualityComparer<Color32>
    {
        /// <summary>
        /// Red, green and blue may differ by 1; alpha must match exactly.
        /// </summary>
        public bool Equals(Color32 a, Color32 b) { return System.Math.Abs(a.r - b.r) <= 1 && System.Math.Abs(a.g - b.g) <= 1 && System.Math.Abs(a.b - b.b) <= 1 && a.a == b.a; }
        /// <summary>
        /// A constant hash sends every comparison on to Equals.
        /// </summary>
        public int GetHashCode(Color32 c) { return 0; }
    }

    [Fact]
    public void UIOutlineGrowsTrianglesAndPacksOutlineData()
    {
        TestEnv.Reset();
        var canvas = new GameObject("canvas").AddComponent<Canvas>();
        var img = UiTestKit.Rect("img", canvas.transform, 100, 100).gameObject.AddComponent<Image>();
        var o = img.gameObject.AddComponent<UIOutline>();
        o.OutlineWidth = 2;
        o.OutlineColor = new Color(0.2f, 0.4f, 0.6f, 0.8f);
        // Adding the outline sets the image's material shader and turns on the extra shader
        // channels of the canvas above.
        Assert.Equal("CustomLinear/UI/DefaultOutline", img.material.shader.name);
        var all = AdditionalCanvasShaderChannels.TexCoord1 | AdditionalCanvasShaderChannels.TexCoord2 | AdditionalCanvasShaderChannels.TexCoord3 | AdditionalCanvasShaderChannels.Normal | AdditionalCanvasShaderChannels.Tangent;
        Assert.Equal(all, canvas.additionalShaderChannels);

        var vh = img.BuildMesh();
        // Six vertices and six indices make two triangles with no shared vertices, rather than a
        // four-vertex quad.
        Assert.Equal(6, vh.currentVertCount);
        Assert.Equal(6, vh.currentIndexCount);
        var v0 = V(vh, 0);
        // Width 2 pushes each corner outward by 2, so ±50 becomes ±52.
        Assert.Equal(new Vector3(-52, -52, 0), v0.position);
        Assert.Equal(new Vector3(-52, 52, 0), V(vh, 1).position);
        Assert.Equal(new Vector3(52, 52, 0), V(vh, 2).position);
        // The UVs stretch by the same fraction, 2 / 100 = 0.02, below 0 and above 1.
        Assert.Equal(-0.02f, v0.uv0.x, 4);
        Assert.Equal(1.02f, V(vh, 2).uv0.y, 4);
        // The colour's green (0.4), its alpha (0.8) and the width (2) are carried in uv3.y,
        // tangent.w and normal.z.
        Assert.Equal(Vector2.zero, v0.uv1);
        Assert.Equal(Vector2.one, v0.uv2);
        Assert.Equal(0.4f, v0.uv3.y, 4);
        Assert.Equal(0.8f, v0.tangent.w, 4);
        Assert.Equal(2f, v0.normal.z);
    }

    [Fact]
    public void GuideMaskCutsHoleAroundTargetAndLetsClicksThrough()
    {
        TestEnv.Reset();
        var ui = UiTestKit.Rect("ui", null, 800, 800);
        var mask = UiTestKit.Rect("mask", ui, 400, 400).gameObject.AddComponent<GuideMask>();
        var target = UiTestKit.Rect("target", ui, 50, 50, 100, 60);
        UiTestKit.Set(mask, "_target", UiTestKit.Rect("hole", mask.transform, 10, 10));
        mask.Close();
        mask.Play(target);
        Assert.True(mask.gameObject.activeSelf);
        var vh = mask.BuildMesh();
        // Eight vertices are the mask's four corners and the hole's four, and 24 indices make
        // eight triangles around the hole. Worked example: the 50 by 50 target at (100, 60) gives
        // a hole from (75, 35) to (125, 85).
        Assert.Equal(8, vh.currentVertCount);
        Assert.Equal(24, vh.currentIndexCount);
        Assert.Equal(new Vector3(-200, -200, 0), V(vh, 0).position);
        Assert.Equal(new Vector3(75, 35, 0), V(vh, 1).position);
        Assert.Equal(new Vector3(125, 85, 0), V(vh, 4).position);
        // Inside the hole the mask rejects the raycast, so clicks reach what lies below; outside
        // the hole it blocks them.
        Assert.False(mask.IsRaycastLocationValid(new Vector2(100, 60), null));
        Assert.True(mask.IsRaycastLocationValid(new Vector2(0, 0), null));

        // a slot in the 3D scene, brought over to the UI camera
        Cam("MainCamera", 5, -10);
        Cam("UICamera", 360, -100);
        var slot = new GameObject("slot").transform;
        slot.position = new Vector3(1, 0.5f, 0);
        // The asserted corners centre on (72, 36): the slot's (1, 0.5) times 360 / 5, the ratio of
        // the two cameras' orthographic sizes.
        mask.PlaySlot(slot);
        vh = mask.BuildMesh();
        Assert.Equal(31f, V(vh, 1).position.x, 1);
        Assert.Equal(-5f, V(vh, 1).position.y, 1);
        Assert.Equal(113f, V(vh, 4).position.x, 1);
        Assert.Equal(77f, V(vh, 4).position.y, 1);
        // PlaySlot leaves the earlier target rect untouched.
        Assert.Equal(new Vector2(100, 60), target.anchoredPosition);
        Assert.Equal(new Vector2(50, 50), target.sizeDelta);
    }

    [Fact]
    public void RaycastFiltersTestThePointAgainstTheirShape()
    {
        TestEnv.Reset();
        var view = UiTestKit.Rect("view", null, 400, 400).gameObject.AddComponent<ViewIrregularMask>();
        view.hotArea = UiTestKit.Rect("hot", null, 100, 100);
        Assert.True(view.IsRaycastLocationValid(new Vector2(10, 10), null));
        // Before IsIrregular(true) every point is accepted. After it, points inside the 100 by 100
        // hot area are rejected and points outside are accepted.
        view.IsIrregular(true);
        Assert.False(view.IsRaycastLocationValid(new Vector2(10, 10), null));
        Assert.True(view.IsRaycastLocationValid(new Vector2(120, 0), null));

        var empty = UiTestKit.Rect("hit", null, 100, 100).gameObject.AddComponent<Empty4Raycast>();
        // Empty4Raycast draws no vertices yet stays a raycast target.
        Assert.Equal(0, empty.BuildMesh().currentVertCount);
        Assert.True(empty.raycastTarget);

        var ring = UiTestKit.Rect("ring", null, 100, 100).gameObject.AddComponent<CircleImage>();
        ring.fill = false;
        ring.thickness = 10;
        // Thickness 10 on radius 50 limits hits to distances 40 to 50: 45 is in, while the centre
        // and 55 are out.
        Assert.True(ring.IsRaycastLocationValid(new Vector2(45, 0), null));
        Assert.False(ring.IsRaycastLocationValid(new Vector2(0, 0), null));
        Assert.False(ring.IsRaycastLocationValid(new Vector2(55, 0), null));
        ring.fillPercent = 25;
        // At fillPercent 25, (32, 32), about 45 from the centre at 45 degrees, is in; (-45, 0), at
        // 180 degrees, is outside the filled quarter.
        Assert.True(ring.IsRaycastLocationValid(new Vector2(32, 32), null));
        Assert.False(ring.IsRaycastLocationValid(new Vector2(-45, 0), null));
        ring.fill = true;
        // With fill true the whole disc accepts hits, centre included.
        Assert.True(ring.IsRaycastLocationValid(new Vector2(5, 5), null));
    }

    [Fact]
    public void CircleImageBuildsRingSlices()
    {
        TestEnv.Reset();
        var ring = UiTestKit.Rect("ring", null, 100, 100).gameObject.AddComponent<CircleImage>();
        ring.fill = false;
        ring.thickness = 10;
        ring.fillPercent = 50;
        var vh = ring.BuildMesh();
        // 50% fill makes 18 slices from 19 outer and inner vertex pairs: 38 vertices and 6 indices
        // per slice. The pairs start at (50, 0) and (40, 0), and vertex 36 ends the half turn at x
        // -50.
        Assert.Equal(38, vh.currentVertCount);
        Assert.Equal(18 * 6, vh.currentIndexCount);
        Assert.Equal(new Vector3(50, 0, 0), V(vh, 0).position);
        Assert.Equal(new Vector3(40, 0, 0), V(vh, 1).position);
        Assert.Equal(-50f, V(vh, 36).position.x, 3);
        // Without a sprite the rect maps onto 0..1, so inner x 40 gives u = 0.5 + 40 / 100 = 0.9.
        Assert.True(V(vh, 1).uv0 == new Vector2(0.9f, 0.5f));

        // a sprite on the right half of its texture
        ring.sprite = Sprite.Create(new Texture2D(200, 100), new Rect(100, 0, 100, 100), Vector2.zero);
        vh = ring.BuildMesh();
        // With the sprite on the right half of a 200 by 100 texture, u runs from 0.5 to 1: the
        // rect's right edge maps to 1 and its left edge to 0.5.
        Assert.True(V(vh, 0).uv0 == new Vector2(1f, 0.5f));
        Assert.True(V(vh, 36).uv0 == new Vector2(0.5f, 0.5f));
    }

    [Fact]
    public void RendererEffectsWriteTheirPropertyBlocks()
    {
        TestEnv.Reset();
        var block = new MaterialPropertyBlock();
        var tile = new GameObject("tile").AddComponent<MeshRenderer>();
        var off = tile.gameObject.AddComponent<SetMaterialOffest>();
        off.sizeX = 4;
        off.sizeY = 2;
        off.x = 1;
        Host.RunFrame();
        tile.GetPropertyBlock(block);
        // Worked example: 4 by 2 cells give scale (1/4, 1/2). x 1 gives offset 1/4, and y 0 gives
        // (2 - 1 - 0) / 2 = 0.5, counting rows from the top.
        Assert.Equal(new Vector4(0.25f, 0.5f, 0.25f, 0.5f), block.GetVector("_MainTex_ST"));
        off.isUpdate = true;
        off.x = 3;
        off.y = 1;
        Host.RunFrame();
        tile.GetPropertyBlock(block);
        // With isUpdate set, the next frame writes the new cell: x 3 gives 3/4, and y 1 gives (2 -
        // 1 - 1) / 2 = 0.
        Assert.Equal(new Vector4(0.25f, 0.5f, 0.75f, 0f), block.GetVector("_MainTex_ST"));

        var wave = new GameObject("wave").AddComponent<UIWaterWave>();
        wave.meshRenderer = wave.gameObject.AddComponent<MeshRenderer>();
        Host.RunFrames(30);
        wave.PlayWave();
        Host.RunFrames(15);
        wave.meshRenderer.GetPropertyBlock(block);
        // 15 frames after PlayWave the distance is 0.15, or 0.01 a frame, and the width is 0.3.
        Assert.Equal(0.15f, block.GetFloat("_curWaveDis"), 3);
        Assert.Equal(0.3f, block.GetFloat("_waveWidth"));
    }

    [Fact]
    public void SpriteOffsetScrollsLeftAndWrapsPastScreenEdge()
    {
        TestEnv.Reset();
        var s = new GameObject("bg").AddComponent<SpriteOffset>();
        s.spriteCamera = Cam("cam", 5, -10);
        s.speed = 3;
        s.transform.position = new Vector3(-8.5f, 0, 0);
        Host.RunFrames(6);
        // Speed 3 moves the sprite 0.1 left each frame, so six frames take it from -8.5 to -9.1.
        // The next frame wraps it to 0.3.
        Assert.Equal(-9.1f, s.transform.position.x, 3);
        Host.RunFrame();
        Assert.Equal(0.3f, s.transform.position.x, 3);
    }

    [Fact]
    public void FixTextureSheetAnimationSetsStartFrame()
    {
        TestEnv.Reset();
        var go = new GameObject("fx");
        go.AddComponent<FixTextureSheetAnimation>();
        Util.SetParticleSheetAnimation(go, 25);
        var ps = go.GetComponent<ParticleSystem>();
        // Passing 25 gives a start frame of 2.5.
        Assert.Equal(2.5f, ps.textureSheetAnimation.startFrame.constant);
        var sheet = ps.textureSheetAnimation;
        sheet.startFrame = 0;
        Host.RunFrame();
        // After the start frame is reset to 0, the component restores 2.5 on the next frame.
        Assert.Equal(2.5f, ps.textureSheetAnimation.startFrame.constant);
    }

    [Fact]
    public void ReflectionProbPoseMirrorsCameraBelowGround()
    {
        TestEnv.Reset();
        var go = new GameObject("probe");
        // The object stays inactive until ground and modelCamera are set, so the pose component
        // only runs with both in place.
        go.SetActive(false);
        go.AddComponent<ReflectionProbe>();
        var pose = go.AddComponent<ReflectionProbPose>();
        pose.ground = new GameObject("ground").transform;
        pose.ground.position = new Vector3(0, 1, 0);
        pose.modelCamera = new GameObject("cam");
        pose.modelCamera.transform.position = new Vector3(1, 3, 2);
        go.SetActive(true);
        Host.RunFrame();
        // The camera's height is mirrored across the ground, 2 × 1 - 3 = -1, while x and z are
        // kept.
        Assert.Equal(new Vector3(1, -1, 2), go.transform.position);
    }

    [Fact]
    public void ShaderFindSwapsMaterialsToFoundShaders()
    {
        TestEnv.Reset();
        var mat = new Material(new Shader { name = "Legacy/Skin" });
        var skin = new GameObject("skin").AddComponent<SkinnedMeshRenderer>();
        skin.sharedMaterials = new[] { mat };
        var root = new GameObject("model");
        skin.transform.SetParent(root.transform);
        ShaderFind.FindShader(root);
        // The shared material on the child renderer now uses the shader that Shader.Find returns
        // for the same name.
        Assert.Same(Shader.Find("Legacy/Skin"), mat.shader);
    }
}
