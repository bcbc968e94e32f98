// Stand-in for Unity's Vector3, Quaternion, Color, Mathf, Random, Debug and the HideInInspector and Header
// attributes: only the members that src/ and the engine's part call. Rotations are handed to System.Numerics.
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

        public static Vector3 forward
        {
            get { return new Vector3(0, 0, 1); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return ((System.Numerics.Vector3)(a - b)).Length();
        }

        public static implicit operator System.Numerics.Vector3(Vector3 v)
        {
            return new System.Numerics.Vector3(v.x, v.y, v.z);
        }

        public static implicit operator Vector3(System.Numerics.Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
        }
    }

    public struct Quaternion
    {
        private System.Numerics.Quaternion q;

        public static Quaternion identity
        {
            get { return new Quaternion { q = System.Numerics.Quaternion.Identity }; }
        }

        // Turns Vector3.forward (z) onto the given direction, keeping y up.
        public static Quaternion LookRotation(Vector3 forward)
        {
            // A zero forward gives NaN components here through Normalize, whereas Unity's
            // LookRotation logs a message and returns the identity.
            System.Numerics.Vector3 z = System.Numerics.Vector3.Normalize(forward);
            System.Numerics.Vector3 x = System.Numerics.Vector3.Normalize(System.Numerics.Vector3.Cross(System.Numerics.Vector3.UnitY, z));
            System.Numerics.Vector3 y = System.Numerics.Vector3.Cross(z, x);
            System.Numerics.Matrix4x4 m = new System.Numerics.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1);
            return new Quaternion { q = System.Numerics.Quaternion.CreateFromRotationMatrix(m) };
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion { q = System.Numerics.Quaternion.Slerp(a.q, b.q, Mathf.Clamp(t, 0, 1)) };
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            return System.Numerics.Vector3.Transform(point, rotation.q);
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

        public static Color red
        {
            get { return new Color(1, 0, 0); }
        }

        public static Color white
        {
            get { return new Color(1, 1, 1); }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    public static class Random
    {
        private static System.Random generador = new System.Random();

        public static void InitState(int seed)
        {
            generador = new System.Random(seed);
        }

        // The maximum is left out.
        public static int Range(int min, int max)
        {
            return generador.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            // The result never reaches max here, because NextDouble stays below 1; Unity's float
            // Range can also return max.
            return min + (float)generador.NextDouble() * (max - min);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(System.Convert.ToString(message, CultureInfo.InvariantCulture));
        }
    }

    public class HideInInspector : System.Attribute
    {
    }

    public class HeaderAttribute : System.Attribute
    {
        /// <summary>
        /// The header text is dropped here; Unity's attribute keeps it in its header field.
        /// </summary>
        public HeaderAttribute(string header)
        {
        }
    }
}
