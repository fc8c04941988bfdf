/*
 * Turns an animation XML element into an Animation whose nested animations, sources, samplers and
 * channels are sorted out of the generic Children list into typed lists. The shared pattern is to
 * construct the object, let ParseChildren build Children from the element, then sweep Children
 * once with type tests. The constructor creates every list, so an element with no children still
 * yields empty lists rather than null ones.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements
{
    public class Animation : ElementBase
    {
        public List<Animation> AnimationList { get; private set; }
        public List<Source> Sources { get; private set; }
        public List<Sampler> Samplers { get; private set; }
        public List<Channel> Channels { get; private set; }
        /// <summary>
        /// Holds the last Sampler met in Children, so with two samplers it points at the second
        /// while Samplers keeps both in order; it stays null when there is none.
        /// </summary>
        public Sampler Sampler { get; private set; }
        public Channel Channel{ get; private set; }

    
        
        public Animation( ElementBase parent, XElement elem )
            :base( parent, elem )
        {
            AnimationList = new List<Animation>();
            Sources = new List<Source>();
            Samplers = new List<Sampler>();
            Channels = new List<Channel>();
        }

        public static Animation Parse( ElementBase parent, XElement elem )
        {
            Animation animation = new Animation( parent, elem );

            animation.ParseChildren( elem );

            // Children of any other type stay only in Children and reach none of the typed lists.
            foreach ( var curElem in animation.Children )
            {
                if ( curElem is Animation )
                {
                    animation.AnimationList.Add( curElem as Animation );
                }
                else if ( curElem is Source )
                {
                    animation.Sources.Add( curElem as Source );
                }
                else if ( curElem is Sampler )
                {
                    animation.Sampler = curElem as Sampler;
                    animation.Samplers.Add( curElem as Sampler );
                }
                else if ( curElem is Channel )
                {
                    animation.Channel = curElem as Channel;
                    animation.Channels.Add( curElem as Channel );
                }
            }

            return animation;
        }
    }
}
