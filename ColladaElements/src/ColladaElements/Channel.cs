/*
 * Wraps a channel element and copies its target attribute as a plain string; ResolveLink adds
 * nothing to the base behaviour, so the string is never turned into an element reference.
 */
using System;
using System.Xml.Linq;

namespace ColladaElements
{
    public class Channel : ElementBase
    {
        public string Target { get;  set; }

        public Channel( ElementBase parent, XElement elem )
            :base( parent, elem )
        {
            this.Target = elem.Attribute( (XName) "target" ).Value;
        }

        public static Channel Parse( ElementBase parent, XElement elem )
        {
            Channel channel = new Channel( parent, elem );
            channel.ParseChildren( elem );

            return channel;
        }

        public override void ResolveLink()
        {
            base.ResolveLink();
        }
    }

}
