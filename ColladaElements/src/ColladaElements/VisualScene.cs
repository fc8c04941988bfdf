/*
 * Parses a visual scene element and collects its top-level Node children into Nodes; deeper nodes
 * are reached through each Node's own Nodes list.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements
{
    public class VisualScene : ElementBase
    {
        public List<Node> Nodes { get; private set; }

        public VisualScene( ElementBase parent, XElement elem )
            : base( parent, elem )
        {
            Nodes = new List<Node>();
        }

        public static VisualScene Parse( ElementBase parent, XElement elem )
        {
            VisualScene visaulScene = new VisualScene( parent, elem );

            visaulScene.ParseChildren( elem );

            foreach ( var curElem in visaulScene.Children )
            {
                // Only direct Node children are gathered; other children stay in Children.
                if ( curElem is Node )
                {
                    visaulScene.Nodes.Add( curElem as Node );
                }
            }

            return visaulScene;
        }

    }
}
