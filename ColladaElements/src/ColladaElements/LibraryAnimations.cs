/*
 * Parses an animation library element and collects the top-level Animation children into
 * AnimationList, in the order they appear in Children.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements
{
    public class LibraryAnimations : ElementBase
    {
        public List<Animation> AnimationList { get; private set; }

        public LibraryAnimations( ElementBase parent, XElement elem )
            :base( parent, elem )
        {
            AnimationList = new List<Animation>();
        }

        public static LibraryAnimations Parse( ElementBase parent, XElement elem )
        {
            LibraryAnimations library = new LibraryAnimations( parent, elem );

            library.ParseChildren( elem );

            foreach ( var curElem in library.Children )
            {
                // Only direct children are gathered here; animations nested inside an Animation
                // stay in that Animation's own AnimationList.
                if ( curElem is Animation )
                {
                    library.AnimationList.Add( curElem as Animation );
                }
            }

            return library;
        }
    }
}
