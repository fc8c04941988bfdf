/*
 * Parses the pieces of a common-profile effect: ProfileCommon keeps its first NewParam, NewParam
 * keeps a Surface, Surface keeps its InitFrom and Format, and InitFrom turns its text into an
 * Image during ResolveLink. The remaining classes, such as the lighting terms, colours and
 * filters, only run ParseChildren, so their content is reached through Children alone. Each class
 * follows the same construct, ParseChildren, then pick-by-type sequence, but the pick rules
 * differ: a loop with a break keeps the first match, a plain loop keeps the last.
 */
using System.Xml.Linq;

namespace ColladaElements
{
    public class ProfileCommon : ElementBase
    {
        public NewParam NewParam { get; set; }

        public ProfileCommon( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static ProfileCommon Parse( ElementBase parent, XElement elem )
        {
            ProfileCommon profilecommon = new ProfileCommon( parent, elem );

            profilecommon.ParseChildren( elem );

            foreach ( var curElem in profilecommon.Children )
            {
                // The break keeps only the first NewParam; any further NewParam children remain
                // only in Children.
                if ( curElem is NewParam )
                {
                    profilecommon.NewParam = curElem as NewParam;
                    break;
                }
            }
            return profilecommon;
        }
    }

    public class NewParam : ElementBase
    {
        public Surface Surface { get; set; }
        
        public NewParam( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static NewParam Parse( ElementBase parent, XElement elem )
        {
            NewParam newparam = new NewParam( parent, elem );
            newparam.ParseChildren( elem );

            foreach ( var curElem in newparam.Children )
            {
                // Without a break, the last Surface child overwrites earlier ones; Surface stays
                // null when there is none.
                if ( curElem is Surface )
                {
                    newparam.Surface = curElem as Surface;
                  
                }
            }

            return newparam;
        }
    }

    /// <summary>
    /// Has no typed fields and no ResolveLink override, so its parsed content lives only in
    /// Children.
    /// </summary>
    public class Sampler2D : ElementBase
    {
        public Sampler2D( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Sampler2D Parse( ElementBase parent, XElement elem )
        {
            Sampler2D sampler2d = new Sampler2D( parent, elem );

            sampler2d.ParseChildren( elem );

            return sampler2d;
        }

    }

    public class Surface : ElementBase
    {
        public InitFrom InitFrom { get; set; }
        public Format Format { get; set; }
        
        public Surface( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Surface Parse( ElementBase parent, XElement elem )
        {
            Surface surface = new Surface( parent, elem );

            surface.ParseChildren( elem );

            // InitFrom and Format are tested separately, each keeping the last child of its type;
            // either stays null when absent.
            foreach ( var curElem in surface.Children )
            {
                if ( curElem is InitFrom )
                {

                    surface.InitFrom = curElem as InitFrom;
                }

                else if ( curElem is Format )
                {

                    surface.Format = curElem as Format;
                }
            }

            return surface;
        }
    }

    public class InitFrom : ElementBase
    {
        public Image Image { get; set; }
     
        public InitFrom( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static InitFrom Parse( ElementBase parent, XElement elem )
        {
            InitFrom initFrom = new InitFrom( parent, elem );

            initFrom.ParseChildren( elem );

            return initFrom;
        }

        /// <summary>
        /// The element's own text, not an attribute, serves as the lookup key passed to Root.Find.
        /// </summary>
        public override void ResolveLink()
        {
            base.ResolveLink();

            ElementBase ele = this.Root.Find( this.Element.Value );
            
            // The as cast stores null whenever Find returns anything other than an Image, so a
            // previously resolved Image is cleared; the Instance classes instead skip results of
            // the wrong type.
            this.Image = ele as Image;
        }
    }

    /// <summary>
    /// Carries no parsed value of its own; any format text stays on the underlying element.
    /// </summary>
    public class Format : ElementBase
    {
        public Format( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Format Parse( ElementBase parent, XElement elem )
        {
            Format format = new Format( parent, elem );

            format.ParseChildren( elem );

            return format;
        }
    }

    /// <summary>
    /// Holds no typed data; its content is read through Children or the element itself.
    /// </summary>
    public class Minfilter : ElementBase
    {
        public Minfilter( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Minfilter Parse( ElementBase parent, XElement elem )
        {
            Minfilter minfilter = new Minfilter( parent, elem );

            minfilter.ParseChildren( elem );

            return minfilter;
        }
    }

    /// <summary>
    /// Mirrors Minfilter: no typed data, only the children built by ParseChildren.
    /// </summary>
    public class Maxfilter : ElementBase
    {
        public Maxfilter( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Maxfilter Parse( ElementBase parent, XElement elem )
        {
            Maxfilter maxfilter = new Maxfilter( parent, elem );

            maxfilter.ParseChildren( elem );

            return maxfilter;
        }
    }
    /// <summary>
    /// Picks its DynamicAttributes child into dynamicAttribute; with several, the last one wins,
    /// and with none the property stays null.
    /// </summary>
    public class Technique : ElementBase
    {
        public DynamicAttributes dynamicAttribute { get;  set; }

        
        public Technique( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Technique Parse( ElementBase parent, XElement elem )
        {
            Technique technique = new Technique( parent, elem );

            technique.ParseChildren( elem );

            foreach ( var curElem in technique.Children )
            {
                if ( curElem is DynamicAttributes )
                {
                    technique.dynamicAttribute = curElem as DynamicAttributes;
                }
            }

            return technique;
        }

    }

    /// <summary>
    /// Only ParseChildren runs here, so whatever children it has are reachable through Children
    /// alone, not through typed properties.
    /// </summary>
    public class Lambert : ElementBase
    {
        public Lambert( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Lambert Parse( ElementBase parent, XElement elem )
        {
            Lambert lambert = new Lambert( parent, elem );

            lambert.ParseChildren( elem );

            return lambert;
        }
    }

    /// <summary>
    /// Like the other lighting terms in this file, it stores nothing beyond what ParseChildren
    /// builds.
    /// </summary>
    public class Emission : ElementBase
    {
        public Emission( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Emission Parse( ElementBase parent, XElement elem )
        {
            Emission emit = new Emission( parent, elem );

            emit.ParseChildren( elem );

            return emit;
        }



    }

    /// <summary>
    /// Same pattern as Emission: no typed properties and no link resolution.
    /// </summary>
    public class Ambient : ElementBase
    {
        public Ambient( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Ambient Parse( ElementBase parent, XElement elem )
        {
            Ambient ambient = new Ambient( parent, elem );

            ambient.ParseChildren( elem );

            return ambient;
        }

    }

    /// <summary>
    /// Same pattern as Emission; any colour or texture child is found only by scanning Children.
    /// </summary>
    public class Diffuse : ElementBase
    {
        public Diffuse( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Diffuse Parse( ElementBase parent, XElement elem )
        {
            Diffuse diffuse = new Diffuse( parent, elem );

            diffuse.ParseChildren( elem );

            return diffuse;
        }

    }
    /// <summary>
    /// Keeps no typed data; its children are reachable only through Children.
    /// </summary>
    public class Reflective : ElementBase
    {
        public Reflective( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Reflective Parse( ElementBase parent, XElement elem )
        {
            Reflective reflective = new Reflective( parent, elem );

            reflective.ParseChildren( elem );

            return reflective;
        }

    }

    /// <summary>
    /// Keeps no typed data; any numeric content must be read from its children or element.
    /// </summary>
    public class Reflectivity : ElementBase
    {
        public Reflectivity( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Reflectivity Parse( ElementBase parent, XElement elem )
        {
            Reflectivity reflectivity = new Reflectivity( parent, elem );

            reflectivity.ParseChildren( elem );

            return reflectivity;
        }

    }


    /// <summary>
    /// Keeps no typed data; its children are reachable only through Children.
    /// </summary>
    public class Transparent : ElementBase
    {
        public Transparent( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Transparent Parse( ElementBase parent, XElement elem )
        {
            Transparent transparent = new Transparent( parent, elem );

            transparent.ParseChildren( elem );

            return transparent;
        }

    }

    /// <summary>
    /// Keeps no typed data; any numeric content must be read from its children or element.
    /// </summary>
    public class Transparency : ElementBase
    {
        public Transparency( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Transparency Parse( ElementBase parent, XElement elem )
        {
            Transparency transparency = new Transparency( parent, elem );

            transparency.ParseChildren( elem );

            return transparency;
        }

    }

    /// <summary>
    /// Does not convert its text to numbers, unlike Rotate or Scale, so colour values must be read
    /// from the element itself.
    /// </summary>
    public class Color : ElementBase
    {
        public Color( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Color Parse( ElementBase parent, XElement elem )
        {
            Color color = new Color( parent, elem );

            color.ParseChildren( elem );

            return color;
        }

    }

    /// <summary>
    /// Keeps no reference to an Image; unlike InitFrom it has no ResolveLink override.
    /// </summary>
    public class Texture : ElementBase
    {
        public Texture( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Texture Parse( ElementBase parent, XElement elem )
        {
            Texture texture = new Texture( parent, elem );

            texture.ParseChildren( elem );

            return texture;
        }

    }
    /// <summary>
    /// Its numeric text is not parsed into a float here; only child elements are built.
    /// </summary>
    public class Float : ElementBase
    {
        public Float( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Float Parse( ElementBase parent, XElement elem )
        {
            Float _float = new Float( parent, elem );

            _float.ParseChildren( elem );

            return _float;
        }
    }

}
