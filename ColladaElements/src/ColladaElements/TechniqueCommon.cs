/*
 * Parses technique_common. It keeps an accessor child in Accessor, the last one if there are
 * several, and puts every instance_material child in InstanceMaterials in document order. Other
 * children are kept only in Children.
 */
using System.Collections.Generic;

using System.Xml.Linq;

namespace ColladaElements
{
    public class TechniqueCommon : ElementBase
    {
        protected TechniqueCommon(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            // Created in the constructor so that InstanceMaterials is empty, not null, when there
            // are no such children.
            InstanceMaterials = new List<InstanceMaterial>();
        }

        public new static TechniqueCommon Parse(ElementBase parent, XElement elem)
        {
            TechniqueCommon result = new TechniqueCommon(parent, elem);
            result.ParseChildren(elem);

            foreach (ElementBase child in result.Children)
            {
                if (child is Accessor)
                {
                    result.Accessor = child as Accessor;
                }
                else if (child is InstanceMaterial)
                {
                    result.InstanceMaterials.Add(child as InstanceMaterial);
                }
            }
            return result;
        }

        public Accessor Accessor { get; private set; }
        public List<InstanceMaterial> InstanceMaterials { get; private set; }
    }
}
