/*
 * Holds plain data for one skeleton joint: its names, an integer parent position, lists of
 * transform types, transform values and sid strings, and an inverse bind pose matrix.
 */
using System.Collections.Generic;
using ColladaElements;

namespace ColladaProcessor
{
    public class Joint
    {
        public string Name { get; set; }
        public string Sid { get; set; }
        public int ParentPos { get; set; }

        public List<eTransformType> TransformTypes { get; set; }
        public List<Vector4> Transforms { get; set; }
        public List<string> SidStrings { get; set; }

        public Joint()
        {
            TransformTypes = new List<eTransformType>();
            Transforms = new List<Vector4>();
            SidStrings = new List<string>();
        }

        public Matrix44 InvBindPose { get; set; }
    }
}
