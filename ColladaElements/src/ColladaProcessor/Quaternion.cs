/*
 * Represents a quaternion as a scalar part T and a vector part V. It provides the length and the
 * inverse, which is the conjugate (T, -V) divided by the squared length.
 */
using System;
using OpenTK;

namespace ColladaProcessor
{
    // 四元数を表すクラス
    public class Quaternion
    {
        public Single T { get; set; }
        public Vector3 V { get; set; }

        public Quaternion(Single t, Vector3 v)
        {
            this.T = t;
            this.V = v;
        }

        // 長さを取得
        public Single Norm()
        {
            double res = Math.Sqrt(T * T + V.Dot(V));
            return (Single)res;
        }

        // 逆四元数を取得
        public Quaternion Inverse()
        {

            // Example: T=0 and V=(2,0,0) have length 2, so the inverse is T=0, V=(-0.5,0,0).
            return new Quaternion(T / (Norm() * Norm()), -V / (Norm() * Norm()));
        }
    }
}
