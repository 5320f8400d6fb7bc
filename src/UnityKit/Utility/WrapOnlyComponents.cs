using UnityEngine;

namespace UnityKit.Utility
{
    // Components that LuaBinder registers; no C# code uses a member of them.
    public class PlayFx : MonoBehaviour { }

    public class ScrollRectContentMove : MonoBehaviour { }
}
