// Stand-in for UnityEngine's value types and static helpers that the scripts call:
// Vector2, Vector3, Quaternion, Ray, Random and Time.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0, 0);

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    /// <summary>A rotation kept as its Euler angles; nothing here turns by it.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(Vector3 angles) => new Quaternion { eulerAngles = angles };
    }

    public struct Ray
    {
        public Vector3 origin;

        public Ray(Vector3 origin) { this.origin = origin; }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>An int from min up to, but not including, max.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    public static class Time
    {
        /// <summary>Scales each frame's time step; 0 stops movement and scaled waits.</summary>
        public static float timeScale = 1;
    }
}
