namespace UnityKit.UI.Image
{
    // Registered with Lua by its wrap; no member of it is used.
    public class RoundedImage : BaseImage { }
}
