/*
 * A plain container for animation data: names identifying the target, plus lists of key times,
 * values, interpolation names and tangents, each with its own int stride.
 */
using System.Collections.Generic;
using OpenTK;
using ColladaElements;

namespace ColladaProcessor
{
    public class Animation
    {
        public string IdString { get; set; }
        public string TargetJointName { get; set; }
        public string TargetSidName { get; set; }
        public string TargetComponentName { get; set; }
        public List<float> KeyTimes { get; set; }
        public int StrideKeyTimes { get; set; }
        public List<float> Values { get; set; }
        public int StrideValues { get; set; }
        public List<string> Interpolations;
        public int StrideInterpolations { get; set; }
        public List<float> InTangents { get; set; }
        public int StrideInTangents { get; set; }
        public List<float> OutTangents { get; set; }
        public int StrideOutTangents { get; set; }
        /// <summary>
        /// All five lists start empty, so callers can add to them at once. The strides stay at 0
        /// until they are set.
        /// </summary>
        public Animation()
        {
            KeyTimes = new List<float>();
            Values = new List<float>();
            Interpolations = new List<string>();
            InTangents = new List<float>();
            OutTangents = new List<float>();
        }
    }
}
