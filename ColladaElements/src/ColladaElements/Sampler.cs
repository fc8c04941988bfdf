/*
 * Parses an animation sampler, collecting its Input children, and maps interpolation names to the
 * eInterpolationType enum.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace ColladaElements
{
    public class Sampler : ElementBase
    {
        /// <summary>
        /// The entries must stay in the same order as eInterpolationType, because the index of a
        /// match is cast straight to the enum.
        /// </summary>
        static string[] interpolationStr = new string[]
        {
            "LINEAR", "BEZIER", "CARDINAL", "HERMITE", "BSPLINE","STEP",
            "UNKOWN"
        };

        public enum eInterpolationType
        {
            LINEAR = 0, BEZIER, CARDINAL, HERMITE, BSPLINE, STEP, UNKOWN
        };
        public List<Input> inputs { get; private set; }

        /// <summary>
        /// Compares case-insensitively, so "bezier" matches index 1 and returns BEZIER; a name
        /// missing from the table returns UNKOWN, and a null str throws because Equals is called on
        /// it.
        /// </summary>
        public static eInterpolationType TOInterPolationType( string str )
        {
            for ( int curStr = 0 ; curStr < interpolationStr.Length ; curStr++ )
            {
                if ( str.Equals( interpolationStr[ curStr ], StringComparison.OrdinalIgnoreCase ) )
                {
                    return (eInterpolationType) curStr;
                }
            }

            return eInterpolationType.UNKOWN;
        }

        public Sampler( ElementBase parent, XElement elem )
            : base( parent, elem )
        {
            inputs = new List<Input>();
        }

        public static Sampler Parse( ElementBase parent, XElement elem )
        {
            Sampler sampler = new Sampler( parent, elem );
            sampler.ParseChildren( elem );

            foreach ( var curElem in sampler.Children )
            {
                if ( curElem is Input )
                {
                    sampler.inputs.Add( curElem as Input );
                }
            }

            return sampler;
        }
    }
    
}
