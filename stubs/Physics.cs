// Stand-in for the Unity engine's vectors and ray casts (Vector3, Vector2, Ray, RaycastHit, RaycastHit2D,
// Physics, Physics2D): only the members that the scripts call.
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
    }

    public struct Vector2
    {
        public float x, y;

        public static Vector2 zero => new Vector2();
    }

    /// <summary>Every ray here runs along +z from its origin.</summary>
    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Transform transform;
    }

    public struct RaycastHit2D
    {
        public Transform transform;
    }

    public static class Physics
    {
        /// <summary>The nearest active box collider that the ray meets.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit { transform = Player.Hit<BoxCollider>(ray.origin)?.transform };
            return hitInfo.transform != null;
        }
    }

    public static class Physics2D
    {
        /// <summary>The active 2D box collider that holds origin; transform is null on a miss.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) =>
            new RaycastHit2D { transform = Player.Hit<BoxCollider2D>(origin)?.transform };
    }
}
