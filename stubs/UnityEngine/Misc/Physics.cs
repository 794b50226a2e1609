// Stand-in for UnityEngine.Physics, RaycastHit and Collider (Unity engine): there is no
// physics world, so raycasts hit nothing; colliders are plain components.
namespace UnityEngine
{
    public class Collider : Component { }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public float distance { get; set; }
        public Vector3 normal { get; set; }
    }

    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
    }
}
