/*
 * Parses a visual scenes library element, lets ParseChildren build its children, and gathers each
 * VisualScene among them into VisualScenes in order.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements
{
    public class LibraryVisualScenes : ElementBase
    {
        public List<VisualScene> VisualScenes { get; private set; }

        public LibraryVisualScenes( ElementBase parent, XElement elem )
            : base( parent, elem )
        {
            VisualScenes = new List<VisualScene>();
        }

        public static LibraryVisualScenes Parse( ElementBase parent, XElement elem )
        {
            LibraryVisualScenes library = new LibraryVisualScenes( parent, elem );

            library.ParseChildren( elem );

            foreach ( var curElem in library.Children )
            {
                // Other children are skipped; an empty library still yields an empty, non-null
                // VisualScenes list because the constructor always creates it.
                if ( curElem is VisualScene )
                {
                    library.VisualScenes.Add( curElem as VisualScene );
                }
            }

            return library;
        }
    }
}
