// Stand-in for Unity's UnityEngine.Quaternion (Unity's Z, X, Y Euler order, left-handed) and the
// affine matrices Transform uses.
using System;
using System.Globalization;

namespace UnityEngine
{
    /// <summary>
    /// Builds rotations from angles, axes and direction pairs and composes them by the Hamilton
    /// product; Euler angles are read back through a rotation matrix from the Matrix4x4 class
    /// below.
    /// </summary>
    [Serializable]
    public struct Quaternion : IEquatable<Quaternion>
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        public Quaternion normalized
        {
            get
            {
                float m = (float)Math.Sqrt(Dot(this, this));
                return m < Mathf.Epsilon ? identity : new Quaternion(x / m, y / m, z / m, w / m);
            }
        }

        public static float Dot(Quaternion a, Quaternion b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            return Euler(new Vector3(x, y, z));
        }

        public static Quaternion Euler(Vector3 e)
        {
            Quaternion qx = AngleAxis(e.x, Vector3.right);
            Quaternion qy = AngleAxis(e.y, Vector3.up);
            Quaternion qz = AngleAxis(e.z, Vector3.forward);
            return qy * qx * qz;
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            Vector3 n = axis.normalized;
            if (n == Vector3.zero)
            {
                return identity;
            }
            double half = angle * Mathf.Deg2Rad * 0.5;
            float s = (float)Math.Sin(half);
            return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(half));
        }

        public Vector3 eulerAngles
        {
            get
            {
                Matrix4x4 m = Matrix4x4.Rotate(this);
                float sx = Mathf.Clamp(-m[1, 2], -1f, 1f);
                float ex = (float)Math.Asin(sx);
                float ey, ez;
                if (Math.Abs(sx) < 0.99999f)
                {
                    ey = (float)Math.Atan2(m[0, 2], m[2, 2]);
                    ez = (float)Math.Atan2(m[1, 0], m[1, 1]);
                }
                else
                {
                    ey = (float)Math.Atan2(-m[2, 0], m[0, 0]);
                    ez = 0f;
                }
                return new Vector3(Wrap(ex * Mathf.Rad2Deg), Wrap(ey * Mathf.Rad2Deg), Wrap(ez * Mathf.Rad2Deg));
            }
            set { this = Euler(value); }
        }

        static float Wrap(float a)
        {
            a %= 360f;
            return a < 0f ? a + 360f : a;
        }

        public static Quaternion Inverse(Quaternion q)
        {
            float n = Dot(q, q);
            return n < Mathf.Epsilon ? identity : new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
        }

        public static Quaternion LookRotation(Vector3 forward)
        {
            return LookRotation(forward, Vector3.up);
        }

        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            Vector3 f = forward.normalized;
            if (f == Vector3.zero)
            {
                return identity;
            }
            Vector3 r = Vector3.Cross(upwards, f).normalized;
            if (r == Vector3.zero)
            {
                return FromToRotation(Vector3.forward, f);
            }
            Vector3 u = Vector3.Cross(f, r);
            return FromMatrix(r, u, f);
        }

        // Rotation whose columns are the given right, up and forward axes.
        static Quaternion FromMatrix(Vector3 r, Vector3 u, Vector3 f)
        {
            float trace = r.x + u.y + f.z;
            Quaternion q;
            if (trace > 0f)
            {
                float s = (float)Math.Sqrt(trace + 1f) * 2f;
                q = new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, 0.25f * s);
            }
            else if (r.x > u.y && r.x > f.z)
            {
                float s = (float)Math.Sqrt(1f + r.x - u.y - f.z) * 2f;
                q = new Quaternion(0.25f * s, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            else if (u.y > f.z)
            {
                float s = (float)Math.Sqrt(1f + u.y - r.x - f.z) * 2f;
                q = new Quaternion((u.x + r.y) / s, 0.25f * s, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            else
            {
                float s = (float)Math.Sqrt(1f + f.z - r.x - u.y) * 2f;
                q = new Quaternion((f.x + r.z) / s, (f.y + u.z) / s, 0.25f * s, (r.y - u.x) / s);
            }
            return q.normalized;
        }

        public static Quaternion FromToRotation(Vector3 from, Vector3 to)
        {
            Vector3 a = from.normalized, b = to.normalized;
            float d = Vector3.Dot(a, b);
            if (d > 0.999999f)
            {
                return identity;
            }
            if (d < -0.999999f)
            {
                Vector3 axis = Vector3.Cross(Vector3.right, a);
                if (axis.sqrMagnitude < 1e-6f)
                {
                    axis = Vector3.Cross(Vector3.up, a);
                }
                return AngleAxis(180f, axis);
            }
            Vector3 c = Vector3.Cross(a, b);
            return new Quaternion(c.x, c.y, c.z, 1f + d).normalized;
        }

        public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
        {
            t = Mathf.Clamp01(t);
            if (Dot(a, b) < 0f)
            {
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
            }
            return new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t).normalized;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 u = new Vector3(q.x, q.y, q.z);
            Vector3 t = 2f * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
        }

        public static bool operator ==(Quaternion a, Quaternion b) { return Dot(a, b) > 0.999999f; }
        public static bool operator !=(Quaternion a, Quaternion b) { return !(a == b); }

        public bool Equals(Quaternion o) { return x == o.x && y == o.y && z == o.z && w == o.w; }
        public override bool Equals(object o) { return o is Quaternion && Equals((Quaternion)o); }
        public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F5}, {1:F5}, {2:F5}, {3:F5})", x, y, z, w);
        }
    }

    // The affine matrices Transform uses (row-major 4x4).
    internal sealed class Matrix4x4
    {
        /// <summary>
        /// Unlike Unity's public Matrix4x4, which is a struct of sixteen float fields, this is an
        /// internal class that keeps doubles and has only a few of its members.
        /// </summary>
        readonly double[,] m = new double[4, 4];

        public static Matrix4x4 Rotate(Quaternion q)
        {
            double x = q.x, y = q.y, z = q.z, w = q.w;
            Matrix4x4 r = new Matrix4x4();
            r.m[0, 0] = 1 - 2 * (y * y + z * z); r.m[0, 1] = 2 * (x * y - w * z); r.m[0, 2] = 2 * (x * z + w * y);
            r.m[1, 0] = 2 * (x * y + w * z); r.m[1, 1] = 1 - 2 * (x * x + z * z); r.m[1, 2] = 2 * (y * z - w * x);
            r.m[2, 0] = 2 * (x * z - w * y); r.m[2, 1] = 2 * (y * z + w * x); r.m[2, 2] = 1 - 2 * (x * x + y * y);
            r.m[3, 3] = 1;
            return r;
        }

        public float this[int row, int column]
        {
            get { return (float)m[row, column]; }
        }

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            Matrix4x4 r = Rotate(q);
            for (int i = 0; i < 3; i++)
            {
                r.m[i, 0] *= s.x;
                r.m[i, 1] *= s.y;
                r.m[i, 2] *= s.z;
                r.m[i, 3] = pos[i];
            }
            return r;
        }

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            Matrix4x4 r = new Matrix4x4();
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    r.m[i, j] = a.m[i, 0] * b.m[0, j] + a.m[i, 1] * b.m[1, j] + a.m[i, 2] * b.m[2, j] + a.m[i, 3] * b.m[3, j];
                }
            }
            return r;
        }

        public Vector3 MultiplyPoint3x4(Vector3 p)
        {
            Vector3 v = MultiplyVector(p);
            return new Vector3(v.x + (float)m[0, 3], v.y + (float)m[1, 3], v.z + (float)m[2, 3]);
        }

        public Vector3 MultiplyVector(Vector3 v)
        {
            return new Vector3((float)(m[0, 0] * v.x + m[0, 1] * v.y + m[0, 2] * v.z), (float)(m[1, 0] * v.x + m[1, 1] * v.y + m[1, 2] * v.z), (float)(m[2, 0] * v.x + m[2, 1] * v.y + m[2, 2] * v.z));
        }

        // Gauss-Jordan inverse; a singular matrix gives zero, as Unity does.
        public Matrix4x4 inverse
        {
            get
            {
                double[,] a = new double[4, 8];
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        a[i, j] = m[i, j];
                    }
                    a[i, i + 4] = 1;
                }
                Matrix4x4 r = new Matrix4x4();
                for (int c = 0; c < 4; c++)
                {
                    int p = c;
                    for (int k = c + 1; k < 4; k++)
                    {
                        if (Math.Abs(a[k, c]) > Math.Abs(a[p, c]))
                        {
                            p = k;
                        }
                    }
                    if (Math.Abs(a[p, c]) < 1e-12)
                    {
                        return r;
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        double t = a[c, j]; a[c, j] = a[p, j]; a[p, j] = t;
                    }
                    double d = a[c, c];
                    for (int j = 0; j < 8; j++)
                    {
                        a[c, j] /= d;
                    }
                    for (int k = 0; k < 4; k++)
                    {
                        double f = a[k, c];
                        for (int j = 0; k != c && j < 8; j++)
                        {
                            a[k, j] -= f * a[c, j];
                        }
                    }
                }
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        r.m[i, j] = a[i, j + 4];
                    }
                }
                return r;
            }
        }
    }
}
