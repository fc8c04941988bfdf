/*
 * Builds an Effect from its XML element and picks its ProfileCommon out of the children that
 * ParseChildren produced.
 */
using System.Xml.Linq;

namespace ColladaElements
{
    public class Effect : ElementBase
    {
        public ProfileCommon ProfileCommon { get; set; }

        public Effect( ElementBase parent, XElement elem )
            : base( parent, elem )
        {

        }

        public static Effect Parse( ElementBase parent, XElement elem )
        {
            Effect effect = new Effect( parent, elem );

            effect.ParseChildren( elem );

            foreach ( var curElem in effect.Children )
            {
                // With several ProfileCommon children the last one wins; with none, ProfileCommon
                // stays null.
                if ( curElem is ProfileCommon )
                {
                    effect.ProfileCommon = curElem as ProfileCommon;
                }
            }
            return effect;
        }
    }
}
