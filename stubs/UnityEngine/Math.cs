// Stand-in for the Unity engine's value types and Mathf: plain data and real arithmetic, only the
// members that the scripts call.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 right => new Vector2(1, 0);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    /// <summary>A rotation kept as its Euler angles, each in [0, 360).</summary>
    public struct Quaternion
    {
        /// <summary>
        /// Unity's Quaternion holds x, y, z and w; this stub keeps only the three Euler angles, so
        /// rotation and eulerAngles read back exactly what was set, once wrapped.
        /// </summary>
        internal Vector3 euler;
        /// <summary>
        /// Unity's Euler builds a unit quaternion; here each angle is only wrapped into [0, 360),
        /// so -90 becomes 270.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { euler = new Vector3(Mathf.Repeat360(x), Mathf.Repeat360(y), Mathf.Repeat360(z)) };
        public override string ToString() => euler.ToString();
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1) { }
        public static Color white => new Color(1, 1, 1, 1);
        public override string ToString() => $"RGBA({r:0.###}, {g:0.###}, {b:0.###}, {a:0.###})";
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static int Clamp(int value, int min, int max) => value < min ? min : value > max ? max : value;
        public static float Atan(float f) => (float)Math.Atan(f);

        public static float MoveTowards(float current, float target, float maxDelta) =>
            Math.Abs(target - current) <= maxDelta ? target : current + (target > current ? maxDelta : -maxDelta);

        /// <summary>Turns the shorter way round; lands exactly on the target once within reach.</summary>
        public static float MoveTowardsAngle(float current, float target, float maxDelta)
        {
            float delta = Repeat360(target - current);
            if (delta > 180) delta -= 360;
            if (Math.Abs(delta) <= maxDelta) return target;
            return current + (delta > 0 ? maxDelta : -maxDelta);
        }

        internal static float Repeat360(float angle)
        {
            float a = angle % 360;
            return a < 0 ? a + 360 : a;
        }
    }
}
