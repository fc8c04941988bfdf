/*
 * A 4x4 float matrix for column vectors. Rotation, scaling and translation builders fill its
 * sixteen properties from a row-major array through Set. The arithmetic operators flatten their
 * operands with ToArray, compute on plain arrays and return a new Matrix44, leaving the operands
 * unchanged. Multiplying by a Vector4 applies the matrix to (X, Y, Z, W).
 */
using System;

namespace ColladaProcessor
{
    /// <summary>
    /// 4x4 matrix for column vectors (v' = M * v). Mrc is row r, column c, so the translation
    /// sits in M14, M24 and M34, as COLLADA's row-ordered float[16] is read into it.
    /// </summary>
    public class Matrix44
    {
        public float M11 { get; set; }
        public float M12 { get; set; }
        public float M13 { get; set; }
        public float M14 { get; set; }
        public float M21 { get; set; }
        public float M22 { get; set; }
        public float M23 { get; set; }
        public float M24 { get; set; }
        public float M31 { get; set; }
        public float M32 { get; set; }
        public float M33 { get; set; }
        public float M34 { get; set; }
        public float M41 { get; set; }
        public float M42 { get; set; }
        public float M43 { get; set; }
        public float M44 { get; set; }

        /// <summary>
        /// Copies a row-major array into the properties: m[4 * r + c] becomes row r+1, column c+1.
        /// At least 16 elements are needed or the indexing throws, and any extra elements are
        /// ignored.
        /// </summary>
        void Set(float[] m)
        {
            M11 = m[0]; M12 = m[1]; M13 = m[2]; M14 = m[3];
            M21 = m[4]; M22 = m[5]; M23 = m[6]; M24 = m[7];
            M31 = m[8]; M32 = m[9]; M33 = m[10]; M34 = m[11];
            M41 = m[12]; M42 = m[13]; M43 = m[14]; M44 = m[15];
        }

        /// <summary>
        /// The inverse of Set. It returns a new row-major array of 16 values, so callers can change
        /// it without touching this matrix.
        /// </summary>
        float[] ToArray()
        {
            return new float[] { M11, M12, M13, M14, M21, M22, M23, M24,
                                 M31, M32, M33, M34, M41, M42, M43, M44 };
        }

        /// <summary>
        /// A scaling of 1 on every axis gives 1 on the diagonal and 0 elsewhere.
        /// </summary>
        public void Identity()
        {
            SetScaling(1, 1, 1);
        }

        /// <summary>
        /// The offsets go into the fourth column, M14, M24 and M34. With (2, 3, 4), the point (1,
        /// 1, 1, 1) maps to (3, 4, 5, 1), while a direction with W = 0 is not moved.
        /// </summary>
        public void SetTranslation(float x, float y, float z)
        {
            Set(new float[] { 1, 0, 0, x, 0, 1, 0, y, 0, 0, 1, z, 0, 0, 0, 1 });
        }

        public void SetScaling(float x, float y, float z)
        {
            Set(new float[] { x, 0, 0, 0, 0, y, 0, 0, 0, 0, z, 0, 0, 0, 0, 1 });
        }

        /// <summary>
        /// Rotation by angle (radians) about the axis (x, y, z), as glRotate builds it.
        /// </summary>
        public void SetRotation(float x, float y, float z, float angle)
        {
            // The axis is normalized first so that its length cannot scale the result; (0, 0, 2)
            // becomes (0, 0, 1). A zero axis skips the division, and the matrix then comes out as
            // diag(c, c, c, 1).
            float len = (float)Math.Sqrt(x * x + y * y + z * z);
            if (len > 0)
            {
                x /= len; y /= len; z /= len;
            }
            float c = (float)Math.Cos(angle);
            float s = (float)Math.Sin(angle);
            // t is 1 - cos(angle), the factor on the x*x, x*y and similar terms. For axis (0, 0,
            // 1) and angle π/2: c = 0, s = 1, so M12 = -1 and M21 = 1, and (1, 0, 0) maps to (0,
            // 1, 0).
            float t = 1 - c;
            Set(new float[] {
                t * x * x + c,     t * x * y - s * z, t * x * z + s * y, 0,
                t * x * y + s * z, t * y * y + c,     t * y * z - s * x, 0,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c,     0,
                0, 0, 0, 1 });
        }

        /// <summary>
        /// Row-by-column product: r[row, col] = Σ a[row, k] * b[k, col]. With column vectors, (a *
        /// b) * v applies b first and then a.
        /// </summary>
        public static Matrix44 operator *(Matrix44 a, Matrix44 b)
        {
            float[] x = a.ToArray();
            float[] y = b.ToArray();
            float[] r = new float[16];
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    float sum = 0;
                    for (int k = 0; k < 4; k++)
                    {
                        sum += x[row * 4 + k] * y[k * 4 + col];
                    }
                    r[row * 4 + col] = sum;
                }
            }
            Matrix44 result = new Matrix44();
            result.Set(r);
            return result;
        }

        /// <summary>
        /// Scales all sixteen entries, including M41..M44. For example, 2 * identity gives 2 in M44
        /// as well.
        /// </summary>
        public static Matrix44 operator *(float s, Matrix44 m)
        {
            float[] r = m.ToArray();
            for (int i = 0; i < 16; i++)
            {
                r[i] *= s;
            }
            Matrix44 result = new Matrix44();
            result.Set(r);
            return result;
        }

        /// <summary>
        /// Element-by-element sum of the two row-major arrays.
        /// </summary>
        public static Matrix44 operator +(Matrix44 a, Matrix44 b)
        {
            float[] r = a.ToArray();
            float[] y = b.ToArray();
            for (int i = 0; i < 16; i++)
            {
                r[i] += y[i];
            }
            Matrix44 result = new Matrix44();
            result.Set(r);
            return result;
        }

        /// <summary>
        /// Each result component is the dot product of one matrix row with (X, Y, Z, W). The
        /// translation column only contributes in proportion to v.W.
        /// </summary>
        public static Vector4 operator *(Matrix44 m, Vector4 v)
        {
            Vector4 result = new Vector4();
            result.X = m.M11 * v.X + m.M12 * v.Y + m.M13 * v.Z + m.M14 * v.W;
            result.Y = m.M21 * v.X + m.M22 * v.Y + m.M23 * v.Z + m.M24 * v.W;
            result.Z = m.M31 * v.X + m.M32 * v.Y + m.M33 * v.Z + m.M34 * v.W;
            result.W = m.M41 * v.X + m.M42 * v.Y + m.M43 * v.Z + m.M44 * v.W;
            return result;
        }
    }
}
