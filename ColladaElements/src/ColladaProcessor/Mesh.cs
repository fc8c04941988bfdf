/*
 * Holds per-mesh vertex data, material lists and per-vertex skinning lists, and lets meshes be
 * sorted by the Z of their centre of mass.
 */
using System;
using System.Collections.Generic;

namespace ColladaProcessor
{
    public class Mesh : IComparable
    {
        public List<string>[] JointsByVertex;
        public List<float>[] WeightsByVertex;

        public string Name { get; set; }
        public int VertexCount { get; set; }
        public Vector3[] Positions { get; set; }
        public Vector3[] Normals { get; set; }
        public Vector2[] Texcoords { get; set; }
        public int[] Colors { get; set; }
        public int[] Indices { get; set; }
        public Vector4[] Weights { get; set; }
        public int materialCount { get; set; }
        public List<string> materialNames { get; set; }
        public List<int> materialIds { get; set; }
        public string MaterialName { get; set; }
        public Vector3 CenterOfMass { get; set; }
        public float Distance { get; set; }
           
        /// <summary>
        /// Orders meshes by CenterOfMass.Z, the farthest back first.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Sorts in ascending Z order: a mesh with Z -5 comes before one with Z 2; obj must be
            // a Mesh, or the cast throws InvalidCastException.
            return this.CenterOfMass.Z.CompareTo(((Mesh)obj).CenterOfMass.Z);
        }

        public Mesh()
        {
 
            // Both counts start at -1 rather than 0, so a count that was never set can be told
            // apart from an empty mesh.
            this.VertexCount = -1;
            this.materialCount = -1;
            materialNames = new List<string>();
            materialIds = new List<int>();
        }
        
    }
}
