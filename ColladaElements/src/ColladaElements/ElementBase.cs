/*
 * Defines the node type that every parsed COLLADA element derives from, and the table-driven
 * parser that builds the tree. Parse looks up an element's tag in sParseMethodList and calls that
 * class's static Parse. If no tag matches, it falls back to a plain ElementBase, so unknown
 * elements and their subtrees are still kept. Each constructor registers its node with the shared
 * Root, which Root.Find later searches. Tree building and ResolveLink are separate passes, so
 * links are resolved only after every element is registered.
 */
using System.Xml.Linq;
using System.Collections.Generic;

namespace ColladaElements
{
    public class ElementBase
    {

        /// <summary>
        /// Delegate Method Handler For Parse Each Element
        /// </summary>
        public delegate ElementBase ParseHandler(ElementBase parent, XElement elem);

        /// <summary>
        /// Method For Parse Collada Element
        /// </summary>
        public struct ParseMethod
        {
            public string mTagName;
            public ParseHandler mMethod;
            public ParseMethod(string tag, ParseHandler method)
            {
                mTagName = tag;
                mMethod = method;
            }
        }

        /// <summary>
        /// Collada's Method List
        /// </summary>
        static ParseMethod[] sParseMethodList =
        {
            new ParseMethod("library_animations", LibraryAnimations.Parse),
            new ParseMethod("animation", Animation.Parse),
            new ParseMethod("sampler", Sampler.Parse),
            new ParseMethod("channel", Channel.Parse),

            new ParseMethod("library_controllers", LibraryControllers.Parse),
            new ParseMethod("controller", Controller.Parse),
            new ParseMethod("skin", Skin.Parse),
            new ParseMethod("bind_shape_matrix", BindShapeMatrix.Parse),
            new ParseMethod("joints", Joints.Parse),
            new ParseMethod("vertex_weights", VertexWeights.Parse),
            new ParseMethod("vcount", Vcount.Parse),
            new ParseMethod("v", V.Parse),

            new ParseMethod("library_effects", LibraryEffects.Parse),
            new ParseMethod("effect", Effect.Parse),
            new ParseMethod("profile_COMMON", ProfileCommon.Parse),
            new ParseMethod("newparam", NewParam.Parse),
            new ParseMethod("sampler2D", Sampler2D.Parse),
            new ParseMethod("surface", Surface.Parse),
            new ParseMethod("init_from", InitFrom.Parse),
            new ParseMethod("format", Format.Parse),
            new ParseMethod("minfilter", Minfilter.Parse),
            new ParseMethod("maxfilter", Maxfilter.Parse),
            new ParseMethod("technique", Technique.Parse),
            new ParseMethod("lambert", Lambert.Parse),
            new ParseMethod("emission", Emission.Parse),
            new ParseMethod("ambient", Ambient.Parse),
            new ParseMethod("diffuse", Diffuse.Parse),
            new ParseMethod("reflective", Reflective.Parse),
            new ParseMethod("reflectivity", Reflectivity.Parse),
            new ParseMethod("transparent", Transparent.Parse),
            new ParseMethod("transparency", Transparency.Parse),
            new ParseMethod("color", Color.Parse),
            new ParseMethod("texture", Texture.Parse),
            new ParseMethod("float", Float.Parse),

            new ParseMethod("library_geometries", LibraryGeometries.Parse),
            new ParseMethod("geometry", Geometry.Parse),
            new ParseMethod("mesh", Mesh.Parse),
            new ParseMethod("triangles", Triangles.Parse),
            new ParseMethod("p", P.Parse),
            new ParseMethod("vertices", Vertices.Parse),

            new ParseMethod("library_images", LibraryImages.Parse),
            new ParseMethod("image", Image.Parse),

            new ParseMethod("input", Input.Parse),

            new ParseMethod("library_materials", LibraryMaterials.Parse),
            new ParseMethod("material", Material.Parse),
            new ParseMethod("instance_effect", InstanceEffect.Parse),
            new ParseMethod("extra", Extra.Parse),
            new ParseMethod("dynamic_attributes", DynamicAttributes.Parse),
            new ParseMethod("IRH_ALPHA_TEST_ENABLE", Irh_alpha_test_enable.Parse),
            new ParseMethod("IRH_ALPHA_TEST_THRESHOLD", Irh_alpha_test_threshold.Parse),
            new ParseMethod("IRH_BLEND_FUNC", Irh_blend_func.Parse),
            new ParseMethod("param", Param.Parse),

            new ParseMethod("source", Source.Parse),
            new ParseMethod("IDREF_array", IdrefArray.Parse),
            new ParseMethod("Name_array", NameArray.Parse),
            new ParseMethod("bool_array", BoolArray.Parse),
            new ParseMethod("float_array", FloatArray.Parse),
            new ParseMethod("int_array", IntArray.Parse),
            new ParseMethod("vertices", Vertices.Parse),
            new ParseMethod("technique_common", TechniqueCommon.Parse),
            new ParseMethod("accessor", Accessor.Parse),
            new ParseMethod("param", Param.Parse),

            new ParseMethod("library_visual_scenes", LibraryVisualScenes.Parse),
            new ParseMethod("visual_scene", VisualScene.Parse),
            new ParseMethod("node", Node.Parse),
            new ParseMethod("rotate", Rotate.Parse),
            new ParseMethod("scale", Scale.Parse),
            new ParseMethod("translate", Translate.Parse),
            new ParseMethod("instance_geometry", InstanceGeometry.Parse),
            new ParseMethod("instance_controller", InstanceController.Parse),
            new ParseMethod("instance_material", InstanceMaterial.Parse),
            new ParseMethod("bind_material", BindMaterial.Parse)
        };

        internal static XNamespace sNameSpace = @"http://www.collada.org/2005/11/COLLADASchema";
        /// <summary>
        /// Prefixes a local name with the namespace held in sNameSpace, giving a qualified XName.
        /// </summary>
        internal static XName nsCOLLADA(string name)
        {
            return sNameSpace + name;
        }

        public string Tag
        {
            get
            {
                // Only the local name, without the namespace.
                return Element.Name.LocalName;
            }
        }

        public XElement Element
        {
            get;
            protected set;
        }
        public string SID
        {
            get;
            protected set;
        }

        public string Name
        {
            get;
            protected set;
        }
        public string ID
        {
            get;
            protected set;
        }

        public ElementBase Parent
        {
            get;
            protected set;
        }

        public List<ElementBase> Children
        {
            get;
            protected set;
        }
        public Root Root
        {
            get;
            protected set;
        }

        private Dictionary<string, ElementBase> mDictionaryBySID = null;


        public ElementBase(ElementBase parent, XElement node)
        {
            ID = null;
            SID = null;
            Element = node;
            Parent = parent;

            // Only an element with no parent may start a tree, and it must itself be a Root;
            // otherwise Root is null and the registration calls below fail.
            Root = parent == null ? this as Root : parent.Root;
            Children = new List<ElementBase>();

            mDictionaryBySID = null;

            XAttribute attr = node.Attribute((XName)"id");
            if (attr != null)
            {
                ID = attr.Value;
                // Elements with an id are registered under it as well as under their XElement, so
                // they can be looked up either way.
                Root.AddToDictionary(ID, this);
            }
            Root.AddToDictionary(node, this);

            attr = node.Attribute((XName)"sid");
            if (attr != null)
            {
                SID = attr.Value;
            }
            attr = node.Attribute((XName)"name");
            if (attr != null)
            {
                Name = attr.Value;
            }
        }

        public virtual void ResolveLink()
        {
            // Recurses depth first. Overriding classes call this before resolving their own
            // attributes, so children are linked before their parent.
            foreach (ElementBase child in Children)
            {
                child.ResolveLink();
            }
        }

        private static ElementBase DoDefaultParse(ElementBase parent, XElement elem)
        {
            // This is the fallback for tags not in the table. The element becomes a plain
            // ElementBase, but its children are still parsed, so known elements below an unknown
            // one are kept.
            ElementBase elem_base = new ElementBase(parent, elem);
            elem_base.ParseChildren(elem);
            return elem_base;
        }

        /// <summary>
        /// Scans the table in order and uses the first entry whose tag matches. A handler that
        /// returns null, such as Param.Parse for a param with no name, sends the element to the
        /// default parse instead. The handlers can return subclasses because delegate return types
        /// are covariant, which lets them bind to ParseHandler.
        /// </summary>
        public static ElementBase Parse(ElementBase parent, XElement elem)
        {
            ElementBase result = null;
            foreach (ParseMethod method in sParseMethodList)
            {
                if (Util.MatchName(elem, method.mTagName))
                {
                    result = method.mMethod(parent, elem);
                    break;
                }
            }
            if (result == null)
                result = DoDefaultParse(parent, elem);
            return result;
        }

        /// <summary>
        /// A custom_parser gets the first try at each child and returns null to pass it on to the
        /// shared table; Source uses this for technique_common. Children stay in document order.
        /// </summary>
        public void ParseChildren(XElement elem, ParseHandler custom_parser)
        {
            foreach (XElement child_node in elem.Elements())
            {
                ElementBase result = null;
                if (custom_parser != null)
                {
                    result = custom_parser(this, child_node);
                }
                if (result == null)
                {
                    result = Parse(this, child_node);
                }
                if (result != null)
                {
                    Children.Add(result);
                    // Children with a sid are also indexed by it, and a later duplicate sid
                    // replaces the earlier one in the map.
                    if (result.SID != null)
                    {
                        // The map is created only when the first child with a sid appears, so
                        // elements without such children keep it null.
                        if (mDictionaryBySID == null)
                        {
                            mDictionaryBySID = new Dictionary<string, ElementBase>();
                        }
                        mDictionaryBySID[result.SID] = result;
                    }
                }
            }
        }
        public void ParseChildren(XElement elem)
        {
            ParseChildren(elem, null);
        }
    }
}
