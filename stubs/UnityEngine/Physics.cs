// Stand-in for Unity's physics (UnityEngine.Physics, Physics2D, colliders, rigidbodies): state kept, nothing simulated, queries hit nothing. Not Unity's code.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    public struct RaycastHit2D { }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) { hitInfo = default; return false; }
    }

    public static class Physics2D { }

    public class Collider : Component { }

    public class BoxCollider : Collider { }
    public class SphereCollider : Collider { }
    public class CapsuleCollider : Collider { }
    public class MeshCollider : Collider { }
    public class CharacterController : Collider { }

    public class Rigidbody : Component { }
}
