// Stand-in for the Unity engine: the vector maths the game's scripts use, in the engine's
// conventions (left-handed, y up, z forward; matrices column-major).
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public static Vector2 zero => new Vector2();
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);

        public float sqrMagnitude => Dot(this, this);
        public float magnitude => Mathf.Sqrt(sqrMagnitude);
        public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;
        public void Normalize() => this = normalized;

        public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

        public static implicit operator Vector4(Vector3 v) => new Vector4(v.x, v.y, v.z, 0);
    }

    public struct Vector4
    {
        public float x, y, z, w;

        public Vector4(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public float this[int index]
        {
            get => index switch { 0 => x, 1 => y, 2 => z, 3 => w, _ => throw new IndexOutOfRangeException() };
            set
            {
                switch (index)
                {
                    case 0: x = value; break;
                    case 1: y = value; break;
                    case 2: z = value; break;
                    case 3: w = value; break;
                    default: throw new IndexOutOfRangeException();
                }
            }
        }

        public static float Dot(Vector4 a, Vector4 b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        public static Vector4 operator +(Vector4 a, Vector4 b) => new Vector4(a.x + b.x, a.y + b.y, a.z + b.z, a.w + b.w);
        public static Vector4 operator *(Vector4 a, float d) => new Vector4(a.x * d, a.y * d, a.z * d, a.w * d);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        internal Quaternion normalized
        {
            get
            {
                var length = Mathf.Sqrt(x * x + y * y + z * z + w * w);
                return length > 0 ? new Quaternion(x / length, y / length, z / length, w / length) : identity;
            }
        }

        static Quaternion AngleAxis(float degrees, Vector3 axis)
        {
            var half = degrees * Mathf.Deg2Rad / 2;
            var s = Mathf.Sin(half);
            return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Mathf.Cos(half));
        }

        // Degrees, turned about z, then x, then y, as the engine does.
        public static Quaternion Euler(Vector3 euler) =>
            AngleAxis(euler.y, Vector3.up) * AngleAxis(euler.x, Vector3.right) * AngleAxis(euler.z, Vector3.forward);

        public static Quaternion LookRotation(Vector3 forward)
        {
            // A zero forward gives the unnormalized (0, 0, 0, 0.707) here, with no warning: r
            // falls back to right, u is zero, trace is 1, s is 2√2 and w is s / 4.
            // Transform.rotation's setter then normalizes this to identity. Unity logs that the
            // viewing vector is zero and returns identity.
            var f = forward.normalized;
            var r = Vector3.Cross(Vector3.up, f).normalized;
            if (r.sqrMagnitude == 0) r = Vector3.right;
            var u = Vector3.Cross(f, r);
            float trace = r.x + u.y + f.z, s;
            if (trace > 0)
            {
                s = Mathf.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                s = Mathf.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                s = Mathf.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            s = Mathf.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / s, (f.y + u.z) / s, s / 4, (r.y - u.x) / s);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var u = new Vector3(q.x, q.y, q.z);
            var t = Vector3.Cross(u, v) * 2;
            return v + t * q.w + Vector3.Cross(u, t);
        }
    }

    public struct Matrix4x4
    {
        Vector4 c0, c1, c2, c3;

        public Matrix4x4(Vector4 column0, Vector4 column1, Vector4 column2, Vector4 column3)
        {
            c0 = column0;
            c1 = column1;
            c2 = column2;
            c3 = column3;
        }

        // Column-major: index = row + 4 * column.
        public float this[int index]
        {
            // Indices past 15, and negative multiples of 4 such as -4, reach the last column here.
            // For example, 16 reads c3.x and 17 reads c3.y. Unity throws IndexOutOfRangeException
            // for any index outside 0 to 15. Other negative indices still throw here, from
            // Vector4's indexer.
            get => ((index / 4) switch { 0 => c0, 1 => c1, 2 => c2, _ => c3 })[index % 4];
            set
            {
                switch (index / 4)
                {
                    case 0: c0[index % 4] = value; break;
                    case 1: c1[index % 4] = value; break;
                    case 2: c2[index % 4] = value; break;
                    default: c3[index % 4] = value; break;
                }
            }
        }

        // Gauss-Jordan elimination with partial pivoting.
        public Matrix4x4 inverse
        {
            get
            {
                var a = new float[4, 8];
                for (int r = 0; r < 4; r++)
                {
                    for (int c = 0; c < 4; c++) a[r, c] = this[r + 4 * c];
                    a[r, 4 + r] = 1;
                }
                for (int c = 0; c < 4; c++)
                {
                    int pivot = c;
                    for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[pivot, c])) pivot = r;
                    for (int k = 0; k < 8; k++) (a[c, k], a[pivot, k]) = (a[pivot, k], a[c, k]);
                    var p = a[c, c];
                    for (int k = 0; k < 8; k++) a[c, k] /= p;
                    for (int r = 0; r < 4; r++)
                    {
                        if (r == c) continue;
                        var factor = a[r, c];
                        for (int k = 0; k < 8; k++) a[r, k] -= factor * a[c, k];
                    }
                }
                var result = new Matrix4x4();
                for (int r = 0; r < 4; r++)
                    for (int c = 0; c < 4; c++) result[r + 4 * c] = a[r, 4 + c];
                return result;
            }
        }

        public static Vector4 operator *(Matrix4x4 m, Vector4 v) => m.c0 * v.x + m.c1 * v.y + m.c2 * v.z + m.c3 * v.w;

        public Vector3 MultiplyPoint(Vector3 p)
        {
            var v = this * new Vector4(p.x, p.y, p.z, 1);
            return new Vector3(v.x, v.y, v.z) / v.w;
        }

        public Vector3 MultiplyVector(Vector3 d)
        {
            var v = this * (Vector4)d;
            return new Vector3(v.x, v.y, v.z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1);
        public static Color red => new Color(1, 0, 0);
        public static Color yellow => new Color(1, 0.92f, 0.016f);
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Bounds
    {
        public Vector3 extents;
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI / 180;
        public static float Sign(float f) => f >= 0 ? 1 : -1;
        public static float Sqrt(float f) => (float)Math.Sqrt(f);
        public static float Sin(float f) => (float)Math.Sin(f);
        public static float Cos(float f) => (float)Math.Cos(f);
    }

    public static class Random
    {
        /// <summary>
        /// If min is above max, System.Random throws ArgumentOutOfRangeException here, where
        /// Unity's Range does not throw.
        /// </summary>
        static readonly System.Random random = new System.Random();

        // The upper bound is left out.
        public static int Range(int min, int max) => random.Next(min, max);
    }
}
