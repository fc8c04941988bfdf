/*
 * Builds the controller part of the tree: library_controllers gathers controller children, a
 * controller keeps its skin, and a skin keeps its bind shape matrix, sources, joints and vertex
 * weights. Each Parse builds the element, then lets ParseChildren dispatch every child through the
 * shared tag table. It then picks out the typed children it knows. Where one child is expected and
 * several appear, the last one wins. The skin's link to its geometry is filled in only by
 * ResolveLink, after parsing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using OpenTK;

namespace ColladaElements
{
    public class LibraryControllers : ElementBase
    {
        public LibraryControllers(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            Controllers = new List<Controller>();
        }

        /// <summary>
        /// Only children that the table turned into Controller go into Controllers; any other child
        /// is kept only in Children.
        /// </summary>
        public new static LibraryControllers Parse(ElementBase parent, XElement elem)
        {
            LibraryControllers result = new LibraryControllers(parent, elem);
            result.ParseChildren(elem);
            foreach (ElementBase child in result.Children)
            {
                if (child is Controller)
                {
                    result.Controllers.Add(child as Controller);
                }
            }
            return result;
        }

        public List<Controller> Controllers
        {
            get;
            set;
        }
    }

    public class Controller : ElementBase
    {
        public Controller(ElementBase parent, XElement elem) : base(parent, elem) { }

        public new static Controller Parse(ElementBase parent, XElement elem)
        {
            Controller result = new Controller(parent, elem);
            result.ParseChildren(elem);

            foreach (ElementBase child in result.Children)
            {
                if (child is Skin)
                {
                    result.Skin = child as Skin;
                }
            }
            return result;
        }

        public Skin Skin
        {
            get;
            set;
        }
    }

    public class Skin : ElementBase
    {
        public Skin(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            Sources = new List<Source>();
        }

        /// <summary>
        /// The if-else chain tests each child once. The three single-valued properties are
        /// overwritten by later matches, while every Source child is appended to Sources in
        /// document order.
        /// </summary>
        public new static Skin Parse(ElementBase parent, XElement elem)
        {
            Skin result = new Skin(parent, elem);
            result.ParseChildren(elem);

            foreach (ElementBase child in result.Children)
            {
                if (child is BindShapeMatrix)
                {
                    result.BindShapeMatrix = child as BindShapeMatrix;
                }
                else if (child is Source)
                {
                    result.Sources.Add(child as Source);
                }
                else if (child is Joints)
                {
                    result.Joints = child as Joints;
                }
                else if (child is VertexWeights)
                {
                    result.VertexWeights = child as VertexWeights;
                }
            }
            return result;
        }

        /// <summary>
        /// base.ResolveLink runs first, so the inputs under joints and vertex weights are linked
        /// before the geometry. The source attribute is required here. Geometry stays null when the
        /// target is not a Geometry, since the is test is false for null.
        /// </summary>
        public override void ResolveLink()
        {
            base.ResolveLink();

            XAttribute attr = Element.Attribute("source");
            string target = attr.Value;
            ElementBase refered_by_element = Root.Find(target);

            if (refered_by_element is Geometry)
            {
                Geometry = refered_by_element as Geometry;
            }
        }

        public Geometry Geometry { get; set; }

        public BindShapeMatrix BindShapeMatrix
        {
            get;
            set;
        }

        public List<Source> Sources
        {
            get;
            set;
        }

        public Joints Joints
        {
            get;
            set;
        }

        public VertexWeights VertexWeights
        {
            get;
            set;
        }
    }

    public class BindShapeMatrix : ElementBase
    {
        public BindShapeMatrix(ElementBase parent, XElement elem) : base(parent, elem) { }

        public new static BindShapeMatrix Parse(ElementBase parent, XElement elem)
        {
            BindShapeMatrix result = new BindShapeMatrix(parent, elem);
            result.ParseChildren(elem);
            // The values are read as one flat float array. For a COLLADA bind shape matrix that is
            // the 16 numbers of a 4x4 matrix, but the length is not checked here.
            result.Matrix = Util.ValueToFloatArray(elem.Value);
            return result;
        }

        public float[] Matrix
        {
            get;
            set;
        }
    }

    public class Joints : ElementBase
    {
        public Joints(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            Inputs = new List<Input>();
        }

        public new static Joints Parse(ElementBase parent, XElement elem)
        {
            Joints result = new Joints(parent, elem);
            result.ParseChildren(elem);

            foreach (ElementBase child in result.Children)
            {
                if (child is Input)
                {
                    result.Inputs.Add(child as Input);
                }
            }
            return result;
        }

        public List<Input> Inputs
        {
            get;
            set;
        }
    }

    public class VertexWeights : ElementBase
    {
        public VertexWeights(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            Inputs = new List<Input>();
        }

        /// <summary>
        /// count is read only after ParseChildren, from the Element stored by the constructor, and
        /// the attribute is required.
        /// </summary>
        public new static VertexWeights Parse(ElementBase parent, XElement elem)
        {
            VertexWeights result = new VertexWeights(parent, elem);
            result.ParseChildren(elem);

            XAttribute attr = result.Element.Attribute("count");
            result.Count = int.Parse(attr.Value);

            foreach (ElementBase child in result.Children)
            {
                if (child is Input)
                {
                    result.Inputs.Add(child as Input);
                }
                else if (child is Vcount)
                {
                    result.vcount = child as Vcount;
                }
                else if (child is V)
                {
                    result.v = child as V;
                }
            }
            return result;
        }

        public int Count
        {
            get;
            set;
        }

        public List<Input> Inputs
        {
            get;
            set;
        }

        /// <summary>
        /// Gives the number of joint influences for each vertex. In the COLLADA layout, the sum of
        /// these numbers times the number of inputs gives the length of v. For example, vcount 2 1
        /// with JOINT and WEIGHT inputs means v holds (2 + 1) * 2 = 6 indices: two joint-weight
        /// pairs for the first vertex, then one pair for the second.
        /// </summary>
        public Vcount vcount
        {
            get;
            set;
        }

        public V v
        {
            get;
            set;
        }
    }

    public class Vcount : ElementBase
    {
        public Vcount(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            // The numbers are read in the constructor, so JointCountArray is already set before
            // Parse runs ParseChildren.
            JointCountArray = Util.ValueToIntArray(elem);
        }

        public new static Vcount Parse(ElementBase parent, XElement elem)
        {
            Vcount result = new Vcount(parent, elem);
            result.ParseChildren(elem);
            return result;
        }

        public int[] JointCountArray
        {
            get;
            set;
        }
    }

    public class V : ElementBase
    {
        public V(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            // A flat index list read alongside vcount, as in the example above; nothing here
            // splits it into pairs.
            JointAndWeightArray = Util.ValueToIntArray(elem);
        }

        public new static V Parse(ElementBase parent, XElement elem)
        {
            V result = new V(parent, elem);
            result.ParseChildren(elem);
            return result;
        }

        public int[] JointAndWeightArray
        {
            get;
            set;
        }
    }
}
