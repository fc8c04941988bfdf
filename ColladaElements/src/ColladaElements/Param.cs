/*
 * Parses a param element into its name and semantic, both converted by Util.
 */
using System;
using System.Xml.Linq;

namespace ColladaElements
{
    public class Param : ElementBase
    {
        protected Param(ElementBase parent, XElement elem) : base(parent, elem) { }

        public new static Param Parse(ElementBase parent, XElement elem)
        {
            Param result = new Param(parent, elem);
            XAttribute attr = elem.Attribute(@"name");
            if (attr == null)
            {
                // Returning null makes ElementBase.Parse fall back to its default parse, so a
                // param without a name attribute ends up as a plain ElementBase, not a Param.
                return null;
            }
            result.ParamName = Util.ToParamName(attr.Value);
            result.Semantic = Util.ToSemantic(elem);
            return result;
        }

        public ParamName ParamName { get; private set; }
        public Semantic Semantic { get; private set; }
    }
}
