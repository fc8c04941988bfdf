/*
 * Builds the material part of a COLLADA document: LibraryMaterials gathers Material objects, each
 * Material picks up its instance_effect and extra children, and DynamicAttributes holds alpha test
 * and blend settings. As in the geometry classes, each static Parse constructs the object, calls
 * ParseChildren and then copies children of the expected types from Children into typed
 * properties. InstanceEffect holds the one cross-reference here: its ResolveLink looks up the url
 * attribute through Root.Find, which Root.Load calls only after the whole file is parsed.
 */
#region ライブラリ関係


#region materials
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements {
    /// <summary>
    /// materials
    /// </summary>
    public class LibraryMaterials : ElementBase
    {
        public LibraryMaterials(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            // The list starts empty, so a library without material children gives an empty list,
            // not null.
            this.Materials = new List<Material>();
        }

        public static LibraryMaterials Parse(ElementBase parent, XElement elem)
        {
            var ret = new LibraryMaterials(parent, elem);

            ret.ParseChildren(elem);



            // Every Material child is kept in Children order; other children are skipped.
            foreach (var p in ret.Children)
            {
                if (p is Material)
                {
                    ret.Materials.Add(p as Material);
                }
            }

            return ret;
        }

        public List<Material> Materials { get; set; }
    }


    /// <summary>
    /// material
    /// </summary>
    public class Material : ElementBase
    {
        public Material(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
        }

        public static Material Parse(ElementBase parent, XElement elem)
        {
            var ret = new Material(parent, elem);

            ret.ParseChildren(elem);

            // There is no break, so if several instance_effect or extra children appear the last
            // of each kind is kept; either property stays null when its kind is absent.
            foreach (var p in ret.Children)
            {
                if (p is InstanceEffect)
                {
                    ret.InstanceEffect = p as InstanceEffect;
                }
                else if (p is Extra)
                {
                    ret.Extra = p as Extra;
                }
            }

            return ret;
        }

        public InstanceEffect InstanceEffect { get; set; }

        public Extra Extra { get; set; }
    }


    /// <summary>
    /// instance_effect
    /// </summary>
    public class InstanceEffect : ElementBase
    {
        public InstanceEffect(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
        }

        public static InstanceEffect Parse(ElementBase parent, XElement elem)
        {
            var result = new InstanceEffect(parent, elem);

            result.ParseChildren(elem);

            return result;
        }

        public override void ResolveLink()
        {
            base.ResolveLink();

            {
                // A missing url attribute leaves Effect untouched.
                var attr = this.Element.Attribute("url");
                if (attr != null)
                {
                    // Root.Find strips one leading '#', so a url of "#effect1" is looked up as
                    // "effect1", and it returns null when nothing is registered under that id.
                    var p = this.Root.Find(attr.Value);
                    // Effect is set only when the registered element is an Effect; a match of any
                    // other type is ignored.
                    if (p != null && p is Effect)
                    {
                        this.Effect = p as Effect;
                    }
                }
            }
        }


        public Effect Effect { get; set; }
    }


    /// <summary>
    /// extra
    /// </summary>
    public class Extra : ElementBase
    {
        public Extra(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
        }

        public static Extra Parse(ElementBase parent, XElement elem)
        {
            var ret = new Extra(parent, elem);

            ret.ParseChildren(elem);

            // Every child is cast with as and assigned in turn, so Technique ends up as the last
            // child when that child is a Technique, and null when it is of another type or when
            // there are no children.
            foreach (var p in ret.Children)
            {
                ret.Technique = p as Technique;
            }

            return ret;
        }

        public Technique Technique { get; set; }
    }


    /// <summary>
    /// extra拡張
    /// </summary>
    public class DynamicAttributes : ElementBase
    {
        public DynamicAttributes(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
        }

        public static DynamicAttributes Parse(ElementBase parent, XElement elem)
        {
            var ret = new DynamicAttributes(parent, elem);

            ret.ParseChildren(elem);

            // 子パース後に解釈
            foreach (var p in ret.Children)
            {
                // The three checks are independent ifs without a break, so for each kind the last
                // matching child wins, and a kind that is absent leaves its property null.
                if (p is Irh_alpha_test_enable)
                {
                    ret.Irh_alpha_test_enable = p as Irh_alpha_test_enable;
                }
                if (p is Irh_alpha_test_threshold)
                {
                    ret.Irh_alpha_test_threshold = p as Irh_alpha_test_threshold;
                }
                if (p is Irh_blend_func)
                {
                    ret.Irh_blend_func = p as Irh_blend_func;
                }
            }

            return ret;
        }

        public Irh_alpha_test_enable Irh_alpha_test_enable { get; set; }

        public Irh_alpha_test_threshold Irh_alpha_test_threshold { get; set; }

        public Irh_blend_func Irh_blend_func { get; set; }
    }


    public class Irh_alpha_test_enable : ElementBase
    {
        public Irh_alpha_test_enable(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
        }

        /// <summary>
        /// Nothing is read from the element itself; only its children are parsed.
        /// </summary>
        public static Irh_alpha_test_enable Parse(ElementBase parent, XElement elem)
        {
            var ret = new Irh_alpha_test_enable(parent, elem);

            ret.ParseChildren(elem);

            return ret;
        }
    }

    /// <summary>
    /// アルファテストしきい値
    /// </summary>
    public class Irh_alpha_test_threshold : ElementBase
    {
        public Irh_alpha_test_threshold(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            // The text is parsed with the invariant culture, so "0.5" reads as 0.5 whatever the
            // machine's locale; empty or non-numeric text throws FormatException in the
            // constructor, before Parse reaches ParseChildren.
            this.Threshold = float.Parse(elem.Value.ToString(), System.Globalization.CultureInfo.InvariantCulture);
        }

        public static Irh_alpha_test_threshold Parse(ElementBase parent, XElement elem)
        {
            var ret = new Irh_alpha_test_threshold(parent, elem);

            ret.ParseChildren(elem);

            return ret;
        }

        public float Threshold { get; set; }
    }

    /// <summary>
    /// ブレンド要素
    /// </summary>
    public class Irh_blend_func : ElementBase
    {
        public Irh_blend_func(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            // The raw element text is kept as a string; nothing here checks or interprets it.
            this.BlendFunc = elem.Value;
        }

        public static Irh_blend_func Parse(ElementBase parent, XElement elem)
        {
            var ret = new Irh_blend_func(parent, elem);

            ret.ParseChildren(elem);

            return ret;
        }

        public string BlendFunc { get; set; }
    }
    #endregion


    #endregion

}
