// Stand-in for the Unity engine's maths types (Vector2, Vector3, Vector4, Quaternion, Color,
// Mathf, Random). Not the engine: the rotation maths is System.Numerics'.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public Vector3(float x, float y) : this(x, y, 0f) { }

        internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal N.Vector3 numerics => new N.Vector3(x, y, z);

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => numerics.Length();
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.numerics + b.numerics);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.numerics - b.numerics);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.numerics * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.numerics / d);

        public static float Distance(Vector3 a, Vector3 b) => N.Vector3.Distance(a.numerics, b.numerics);

        /// <summary>The angle in degrees between the two, 0 when either is zero.</summary>
        public static float Angle(Vector3 from, Vector3 to)
        {
            float lengths = from.magnitude * to.magnitude;
            if (lengths < 1e-10f) return 0f;
            return MathF.Acos(Math.Clamp(N.Vector3.Dot(from.numerics, to.numerics) / lengths, -1f, 1f)) * 180f / MathF.PI;
        }

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static implicit operator Color(Vector4 v) => new Color(v.x, v.y, v.z, v.w);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Quaternion
    {
        internal N.Quaternion value;
        internal Quaternion(N.Quaternion value) { this.value = value; }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

        /// <summary>Degrees about z, then x, then y, as the engine applies them.</summary>
        public static Quaternion Euler(float x, float y, float z) => new Quaternion(N.Quaternion.CreateFromYawPitchRoll(Mathf.Deg2Rad * y, Mathf.Deg2Rad * x, Mathf.Deg2Rad * z));
        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(N.Quaternion.Concatenate(b.value, a.value));
        public static Vector3 operator *(Quaternion q, Vector3 v) => new Vector3(N.Vector3.Transform(v.numerics, q.value));
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180f;
        public static float Abs(float f) => Math.Abs(f);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        /// <summary>From min up to but not including max.</summary>
        public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
    }
}
