/*
 * Reads an input element. The constructor takes offset, semantic and set, and ResolveLink later
 * points the input at the Source or Vertices that its source attribute names.
 */
using System;
using OpenTK;
using System.Xml.Linq;

namespace ColladaElements
{
    public class Input : ElementBase
    {
        protected Input(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            XAttribute attr = elem.Attribute(@"offset");
            // offset and set default to -1 when absent, so -1 stands for no value. semantic has no
            // default, so its attribute is required.
            Offset = attr != null ? int.Parse(attr.Value) : -1;
            attr = elem.Attribute(@"semantic");
            Semantic = Util.ToSemantic(attr.Value);
            attr = elem.Attribute(@"source");
            this.Set = (attr = elem.Attribute(@"set")) != null ? int.Parse(attr.Value) : -1;
        }

        /// <summary>
        /// ParseChildren is not called, so any elements inside an input are not added to the tree.
        /// </summary>
        public new static Input Parse(ElementBase parent, XElement elem)
        {
            Input result = new Input(parent, elem);
            return result;
        }

        /// <summary>
        /// Resolve Link Between Reference
        /// </summary>
        public override void ResolveLink()
        {
            base.ResolveLink();

            XAttribute attr = Element.Attribute("source");
            string target = attr.Value;
            // A Source match returns early, so at most one of Source and Vertices is set. Both
            // stay null when the target is missing or of another type.
            ElementBase refered_by_element = Root.Find(target);

            // If refered element is Source
            if (refered_by_element != null && refered_by_element is Source)
            {
                Source = refered_by_element as Source;
                return;
            }

            // If refered element is Vertices
            if (refered_by_element != null && refered_by_element is Vertices)
            {
                Vertices = refered_by_element as Vertices;
                return;
            }
        }

        public int Offset { get; set; }
        public Semantic Semantic { get; private set; }
        public Source Source { get; private set; }
        public Vertices Vertices { get; private set; }
        public int Set { get; private set; }
    }
}
