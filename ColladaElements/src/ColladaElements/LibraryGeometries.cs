/*
 * Builds the geometry part of a COLLADA document as objects: LibraryGeometries, Geometry, Mesh,
 * Triangles, P and Vertices each wrap one XElement and are created through a static Parse. Every
 * Parse here except P's calls ParseChildren on its element and then scans Children, copying
 * children of the expected types into typed properties. Children of other types are not copied but
 * remain in Children. The list properties start empty in the constructors and are filled only by
 * Parse, while P reads its numbers straight from the element text when constructed.
 */
#region ライブラリ関係

using System.Xml.Linq;
using System.Collections.Generic;

namespace ColladaElements {
    #region geometry
    /// <summary>
    /// ライブラリジオメトリ
    /// </summary>
    public class LibraryGeometries : ElementBase
    {

        /// <summary>
        /// GeometryList starts empty, so a library without geometry children yields an empty list
        /// rather than null.
        /// </summary>
        public LibraryGeometries(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            this.GeometryList = new List<Geometry>();
        }

        public static LibraryGeometries Parse(ElementBase parent, XElement elem)
        {
            var ret = new LibraryGeometries(parent, elem);

            ret.ParseChildren(elem);

            // Keeps every Geometry child in the order Children holds them; children of other types
            // are skipped here but stay in Children.
            foreach (var p in ret.Children)
            {
                if (p is Geometry)
                {
                    ret.GeometryList.Add(p as Geometry);
                }
            }

            return ret;
        }

        public List<Geometry> GeometryList { get; set; }
    }


    /// <summary>
    /// ジオメトリ
    /// </summary>
    public class Geometry : ElementBase
    {

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Geometry(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            // Mesh stays null for a geometry that has no Mesh child.
            this.Mesh = null;
        }


        /// <summary>
        /// パース
        /// </summary>
        public static Geometry Parse(ElementBase parent, XElement elem)
        {
            var ret = new Geometry(parent, elem);

            ret.ParseChildren(elem);

            foreach (var p in ret.Children)
            {
                // Only the first Mesh child is taken; the break leaves any later Mesh child
                // unused.
                if (p is Mesh)
                {
                    ret.Mesh = p as Mesh;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 対象となるメッシュ
        /// </summary>
        public Mesh Mesh { get; set; }
    }


    /// <summary>
    /// mesh
    /// </summary>
    public class Mesh : ElementBase
    {
        /// <summary>
        /// The constructor is protected, so a Mesh is created only through Parse or a derived
        /// class; both lists start empty.
        /// </summary>
        protected Mesh(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            this.Sources = new List<Source>();
            this.TrianglesList = new List<Triangles>();
        }

        public static Mesh Parse(ElementBase parent, XElement elem)
        {
            var result = new Mesh(parent, elem);

            result.ParseChildren(elem);

            // Sources and TrianglesList collect every match in order, while Vertices is
            // overwritten, so with several Vertices children the last one wins and with none it
            // stays null.
            foreach (var child in result.Children)
            {
                if (child is Vertices)
                {
                    result.Vertices = child as Vertices;
                }
                else if (child is Source)
                {
                    result.Sources.Add(child as Source);
                }
                else if (child is Triangles)
                {
                    result.TrianglesList.Add(child as Triangles);
                }
            }

            return result;
        }

        public override void ResolveLink()
        {
            base.ResolveLink();
        }

        public List<Source> Sources { get; private set; }
        public Vertices Vertices { get; private set; }

        public List<Triangles> TrianglesList { get; private set; }
    }

    /// <summary>
    /// トライアングル要素
    /// </summary>
    public class Triangles : ElementBase
    {
        /// <summary>
        /// Count is read from the count attribute at construction, before any children are parsed;
        /// a missing attribute makes .Value throw NullReferenceException, and non-numeric text
        /// throws FormatException.
        /// </summary>
        protected Triangles(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            this.Input = new List<Input>();

            this.Count = int.Parse(elem.Attribute("count").Value);
        }

        public static Triangles Parse(ElementBase parent, XElement elem)
        {
            var ret = new Triangles(parent, elem);

            ret.ParseChildren(elem);

            // Inputs accumulate in order, but P is overwritten, so the last P child is the one
            // kept.
            foreach (var child in ret.Children)
            {
                if (child is Input)
                {
                    ret.Input.Add(child as Input);
                }
                else if (child is P)
                {
                    ret.P = child as P;
                }
            }

            return ret;
        }

        public int Count { get; private set; }

        public List<Input> Input { get; private set; }

        public P P { get; private set; }
    }


    /// <summary>
    /// Holds the integer index list taken from a p element's text.
    /// </summary>
    public class P : ElementBase
    {
        protected P(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            // Reads the element text as whitespace-separated integers, e.g. "0 1 2 2 1 3" becomes
            // [0, 1, 2, 2, 1, 3]; an element with no text gives an empty array.
            this.Primitives = ColladaElements.Util.ValueToIntArray(elem);
        }


        /// <summary>
        /// Unlike the other Parse methods, this one does not call ParseChildren, so the p element's
        /// children are not parsed.
        /// </summary>
        public static P Parse(ElementBase parent, XElement elem)
        {
            var ret = new P(parent, elem);

            return ret;
        }

        public int[] Primitives { get; private set; }
    }

    /// <summary>
    /// Wraps a vertices element and gathers its input children.
    /// </summary>
    public class Vertices : ElementBase
    {
        protected Vertices(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            this.Input = new List<Input>();
        }

        public static Vertices Parse(ElementBase parent, XElement elem)
        {


            var result = new Vertices(parent, elem);

            result.ParseChildren(elem);

            // Every Input child is kept in order; other children are ignored here.
            foreach (var child in result.Children)
            {
                if (child is Input)
                {
                    result.Input.Add(child as Input);
                }
            }

            return result;
        }


        public List<Input> Input { get; private set; }

    }


    #endregion

}
#endregion
