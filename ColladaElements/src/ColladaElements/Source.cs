/*
 * Parses a source element. CustomParse sends technique_common children straight to
 * TechniqueCommon.Parse, and every other child goes through the shared table. The typed arrays and
 * the technique found among the children are then stored in properties.
 */
using System;
using System.Xml.Linq;

namespace ColladaElements
{
    public class Source : ElementBase
    {
        protected Source(ElementBase parent, XElement elem) : base(parent, elem) { }

        private static ElementBase CustomParse(ElementBase parent, XElement elem)
        {
            // Matched on the local name, ignoring case. Returning null for anything else hands the
            // child to the shared table.
            if (elem.Name.LocalName.Equals("technique_common", StringComparison.OrdinalIgnoreCase))
            {
                return TechniqueCommon.Parse(parent, elem);
            }
            return null;
        }
        public new static Source Parse(ElementBase parent, XElement elem)
        {
            Source result = new Source(parent, elem);
            result.ParseChildren(elem, CustomParse);

            // Each property keeps only the last child of its kind. An IDREF_array child has no
            // property and can be reached only through Children.
            foreach (ElementBase child in result.Children)
            {
                if (child is NameArray)
                {
                    result.NameArray = child as NameArray;
                }
                else if (child is BoolArray)
                {
                    result.BoolArray = child as BoolArray;
                }
                else if (child is FloatArray)
                {
                    result.FloatArray = child as FloatArray;
                }
                else if (child is IntArray)
                {
                    result.IntArrary = child as IntArray;
                }
                else if (child is TechniqueCommon)
                {
                    result.TechniqueCommon = child as TechniqueCommon;
                }
            }
            return result;
        }

        public NameArray NameArray { get; private set; }
        public BoolArray BoolArray { get; private set; }
        public FloatArray FloatArray { get; private set; }
        public IntArray IntArrary { get; private set; }
        public TechniqueCommon TechniqueCommon { get; private set; }
    }
}
