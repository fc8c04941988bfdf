/*
 * Parses an effects library element, letting ParseChildren build the child elements, then
 * collecting every Effect among them into Effects in their original order.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements
{
    public class LibraryEffects : ElementBase
    {
        public List<Effect> Effects { get; set; }

        public LibraryEffects( ElementBase parent, XElement elem )
            : base( parent, elem )
        {
            Effects = new List<Effect>();
        }

        public static LibraryEffects Parse( ElementBase parent, XElement elem )
        {
            LibraryEffects library = new LibraryEffects( parent, elem );

            library.ParseChildren( elem );

            foreach ( var curElem in library.Children )
            {
                // Children that are not Effect objects are left out of this list but remain in
                // Children.
                if ( curElem is Effect )
                {
                    library.Effects.Add( curElem as Effect );
                }
            }

            return library;
        }
    }
}
