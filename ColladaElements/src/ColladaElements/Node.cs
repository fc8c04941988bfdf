/*
 * Models the scene-graph node element and its related pieces: a Node sorts its parsed children
 * into transform steps, geometry instances and child nodes, and the transform classes read their
 * numbers straight from the element through Util.ValueToFloatArray. Instance elements keep a url
 * or target attribute and, in ResolveLink, look it up through Root.Find, storing the result only
 * when it has the expected type. Parsing builds the tree, while these cross-references are filled
 * in only by the separate ResolveLink call.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements
{
    public class Node : ElementBase
    {
        /// <summary>
        /// Rotate, Scale and Translate children kept in the order they appear in Children, so the
        /// sequence of transform steps is preserved.
        /// </summary>
        public List<TransElementBase> TransformationElements { get; private set; }
        public List<InstanceGeometry> InstanceGeometries { get; set; }
        /// <summary>
        /// Child nodes; nesting through this list makes the node hierarchy a tree of Node objects.
        /// </summary>
        public List<Node> Nodes { get; private set; }

        public Node( ElementBase parent, XElement elem )
            : base( parent, elem )
        {
            TransformationElements = new List<TransElementBase>();
            InstanceGeometries = new List<InstanceGeometry>();
            Nodes = new List<Node>();
        }

        public static Node Parse( ElementBase parent, XElement elem )
        {
            Node node = new Node( parent, elem );

            node.ParseChildren( elem );

            foreach ( var curElem in node.Children )
            {
                // The base-type test catches all three transform classes at once; since
                // TransElementBase, InstanceGeometry and Node are unrelated types, each child
                // lands in at most one list.
                if ( curElem is TransElementBase )
                {
                    node.TransformationElements.Add( curElem as TransElementBase );
                }
                else if ( curElem is InstanceGeometry )
                {
                    node.InstanceGeometries.Add( curElem as InstanceGeometry );
                }
                else if ( curElem is Node )
                {
                    node.Nodes.Add( curElem as Node );
                }
            }
       
            return node;
        }
    }

    /// <summary>
    /// Common base that lets Node gather Rotate, Scale and Translate into one list; it adds nothing
    /// beyond ElementBase.
    /// </summary>
    public abstract class TransElementBase : ElementBase
    {
        public TransElementBase( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }
    }

    public class Rotate : TransElementBase
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float Angle { get; set; }

        public Rotate( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        /// <summary>
        /// Unlike most element types here, it reads the element's numbers directly and does not
        /// call ParseChildren.
        /// </summary>
        public static Rotate Parse( ElementBase parent, XElement elem )
        {
            Rotate rotate = new Rotate( parent, elem );

            // Needs an array of at least four values: the first three are the axis and the fourth
            // the angle, so 0, 1, 0, 90 gives X=0, Y=1, Z=0, Angle=90; a shorter array makes the
            // indexing throw IndexOutOfRangeException.
            float[] value = Util.ValueToFloatArray( elem );
            rotate.X = value[ 0 ];
            rotate.Y = value[ 1 ];
            rotate.Z = value[ 2 ];
            rotate.Angle = value[ 3 ];

   
            return rotate;
        }
    }

    public class Scale : TransElementBase
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public Scale( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Scale Parse( ElementBase parent, XElement elem )
        {
            Scale scale = new Scale( parent, elem );

            // Needs at least three values, read as the X, Y and Z factors; an array 2, 2, 1 gives
            // X=2, Y=2, Z=1.
            float[] value = Util.ValueToFloatArray( elem );
            scale.X = value[ 0 ];
            scale.Y = value[ 1 ];
            scale.Z = value[ 2 ];

            return scale;
        }
    }

    public class Translate : TransElementBase
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public Translate( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Translate Parse( ElementBase parent, XElement elem )
        {
            Translate transeltae = new Translate( parent, elem );

            // Reads three values as the offset along X, Y and Z; a shorter array throws on
            // indexing.
            float[] value = Util.ValueToFloatArray( elem );
            transeltae.X = value[ 0 ];
            transeltae.Y = value[ 1 ];
            transeltae.Z = value[ 2 ];

            return transeltae;
        }
    }

    public class InstanceGeometry : ElementBase
    {
        public InstanceGeometry( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static InstanceGeometry Parse( ElementBase parent, XElement elem )
        {
            InstanceGeometry instanceGeo = new InstanceGeometry( parent, elem );

            instanceGeo.ParseChildren( elem );

            // The loop stops at the first BindMaterial, so later ones are ignored;
            // InstanceController instead keeps the last one.
            foreach ( var curElem in instanceGeo.Children )
            {
                if ( curElem is BindMaterial )
                {
                    instanceGeo.BindMaterial = curElem as BindMaterial;
                    break;
                }
            }

            return instanceGeo;
        }

        /// <summary>
        /// Looks up the url attribute through Root.Find and keeps the result only if it is a
        /// Geometry; a missing attribute, a null lookup or another element type all leave Geometry
        /// at its previous value, null unless set before.
        /// </summary>
        public override void ResolveLink()
        {
            base.ResolveLink();

            XAttribute url = this.Element.Attribute( (XName) "url" );

            if ( url != null )
            {
                ElementBase eleb = this.Root.Find( url.Value );

                if ( eleb != null )
                {
                    if ( eleb is Geometry )
                    {
                        this.Geometry = eleb as Geometry;
                    }
                }
            }
        }

        public BindMaterial BindMaterial { get; private set; }

        public Geometry Geometry { get; private set; }
    }

    public class InstanceController : ElementBase
    {
        public InstanceController( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static InstanceController Parse( ElementBase parent, XElement elem )
        {
            InstanceController instanceCon = new InstanceController( parent, elem );
            instanceCon.ParseChildren( elem );

            // No break here: with several BindMaterial children the last one replaces the earlier
            // ones.
            foreach ( var curElem in instanceCon.Children )
            {
                if ( curElem is BindMaterial )
                {
                    instanceCon.BindMaterial = curElem as BindMaterial;
       
                }
            }

            return instanceCon;
        }

        /// <summary>
        /// Resolves url to a Controller the same way InstanceGeometry resolves its Geometry;
        /// results of any other type are dropped.
        /// </summary>
        public override void ResolveLink()
        {
            base.ResolveLink();

            XAttribute url = this.Element.Attribute( (XName) "url" );

            if ( url != null )
            {
                ElementBase eleb = this.Root.Find( url.Value );

                if ( eleb != null )
                {
                    if ( eleb is Controller )
                    {
                        this.Url = eleb as Controller;
                    }
                }
            }
        }

        /// <summary>
        /// Holds the resolved Controller rather than the url text, which is still readable from the
        /// element's attribute.
        /// </summary>
        public Controller Url { get; set; }
        public BindMaterial BindMaterial { get; set; }
    }

    public class BindMaterial : ElementBase
    {
        public BindMaterial( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static BindMaterial Parse( ElementBase parent, XElement elem )
        {
            BindMaterial bindMaterial = new BindMaterial( parent, elem );

            bindMaterial.ParseChildren( elem );

            // The last TechniqueCommon child wins; the property stays null when the element has
            // none.
            foreach ( var curElem in bindMaterial.Children )
            {
                if ( curElem is TechniqueCommon )
                {
                    bindMaterial.TechniqueCommon = curElem as TechniqueCommon;
                }
            }

            return bindMaterial;
        }

        public TechniqueCommon TechniqueCommon { get; set; }
    }

    public class InstanceMaterial : ElementBase
    {
        public InstanceMaterial( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static InstanceMaterial Parse( ElementBase parent, XElement elem )
        {
            InstanceMaterial instanceMaterial = new InstanceMaterial( parent, elem );

            instanceMaterial.ParseChildren( elem );

            return instanceMaterial;
        }

        /// <summary>
        /// Resolves the target attribute, not url, and keeps the result only when it is a Material,
        /// leaving Target unchanged otherwise.
        /// </summary>
        public override void ResolveLink()
        {
            base.ResolveLink();

            XAttribute target = this.Element.Attribute( (XName) "target" );

            if ( target != null )
            {
                ElementBase eleb = this.Root.Find( target.Value );

                if ( eleb != null )
                {
                    if ( eleb is Material )
                    {
                        this.Target = eleb as Material;
                    }
                }
            }
        }

        public Material Target { get; set; }
    }
}
