/*
 * Reads an accessor element into a typed node. The constructor parses count, stride and offset.
 * Parse then builds the child tree and gathers the param children into Params. ResolveLink later
 * turns the source attribute into a Source reference. It relies on the whole document having been
 * parsed first, since Root.Find can only see elements whose constructors have already registered
 * them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements
{
    public class Accessor : ElementBase
    {
        protected Accessor(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            Params = new List<Param>();

            // count is required and must be a non-negative integer, since uint.Parse rejects a
            // minus sign. stride defaults to 1 and offset to 0 when absent.
            Count = uint.Parse(elem.Attribute((XName)"count").Value);
            XAttribute stride = elem.Attribute((XName)"stride");
            Stride = stride != null ? uint.Parse(stride.Value) : 1;
            XAttribute offset = elem.Attribute((XName)"offset");
            Offset = offset != null ? uint.Parse(offset.Value) : 0;
        }

        /// <summary>
        /// Params keeps only the children that came out as Param. A param without a name attribute
        /// is parsed as a plain ElementBase and is left out.
        /// </summary>
        public new static Accessor Parse(ElementBase parent, XElement elem)
        {
            Accessor result = new Accessor(parent, elem);
            result.ParseChildren(elem);

            foreach (ElementBase child in result.Children)
            {
                if (child is Param)
                {
                    result.Params.Add(child as Param);
                }
            }
            return result;
        }

        public override void ResolveLink()
        {
            base.ResolveLink();

            // Source stays null when the attribute is missing or names something that is not a
            // Source.
            XAttribute attr = Element.Attribute(@"source");
            if (attr != null)
            {
                string target = attr.Value;
                ElementBase refered_by_element = Root.Find(target);
                if (refered_by_element != null && refered_by_element is Source)
                {
                    Source = refered_by_element as Source;
                }
            }
        }

        public uint Count { get; private set; }
        public uint Offset { get; private set; }
        public Source Source { get; private set; }
        public uint Stride { get; private set; }
        public List<Param> Params { get; private set; }

    }
}
