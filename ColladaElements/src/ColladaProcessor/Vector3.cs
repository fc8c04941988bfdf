/*
 * A three-float vector with length, normalisation, addition, division by a scalar, negation and
 * dot product. Normalize and every operator return a new instance and leave their inputs
 * unchanged. GetSize gives the byte size, 4 bytes per float, so 12 in all.
 */
using System;

namespace ColladaProcessor
{
    public class Vector3
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public Vector3(){}
        public Vector3(float x, float y, float z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public float GetLength()
        {
            return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        public static int GetSize()
        {
            return 4 * 3;
        }
        
        // 正規化したベクトルを取得
        public static Vector3 Normalize(Vector3 v)
        {
            // The input is copied first so the caller's vector keeps its values. For example,
            // (3,0,4) has length 5 and becomes (0.6,0,0.8). A zero vector divides 0 by 0 and gives
            // NaN components.
            Vector3 a = new Vector3();
            a.X = v.X;
            a.Y = v.Y;
            a.Z = v.Z;
            
            float n = (float)Math.Sqrt(a.X * a.X + a.Y * a.Y + a.Z * a.Z);
            
            a.X = a.X / n;
            a.Y = a.Y / n;
            a.Z = a.Z / n;

            return a;
        }

        public static Vector3 operator +(Vector3 lhs, Vector3 rhs)
        {
            return new Vector3()
            {
                X = lhs.X + rhs.X,
                Y = lhs.Y + rhs.Y,
                Z = lhs.Z + rhs.Z,
            };
        }

        /// <summary>
        /// Each component is divided by rhs; under float rules a zero rhs gives infinities or NaN.
        /// </summary>
        public static Vector3 operator / (Vector3 lhs, Single rhs)
        {
            return new Vector3()
            {
                X = lhs.X / rhs,
                Y = lhs.Y / rhs,
                Z = lhs.Z / rhs,
            };
        }

        public float Dot(Vector3 v)
        {
            return this.X * v.X + this.Y * v.Y + this.Z * v.Z;
        }
		public static Vector3 operator -(Vector3 v)
		{
			return new Vector3(-v.X, -v.Y, -v.Z);
		}
    }
}
