using UnityEngine;
using UnityEngine.UI;

// Components that scenes and Lua put on objects and that LuaBinder registers; no C# code uses a
// member of them.
public class PolyDraw : MaskableGraphic { }

public class ImageAnimation : MonoBehaviour { }

public class HideSelf : MonoBehaviour { }

public class CenterOnChild : MonoBehaviour
{
    public delegate void OnCenterHandler(int centerChildIndex);
}

public class PageView : MonoBehaviour
{
    public delegate void OnPageChanged(int pageIndex);
}
