/*
 * Parses library_images and image elements. An image keeps its init_from child in InitFrom: the
 * last one if there are several, and null if there is none.
 */
using System.Xml.Linq;

namespace ColladaElements
{
    public class LibraryImages : ElementBase
    {
        public LibraryImages(ElementBase parent, XElement elem) : base(parent, elem) { }

        public new static LibraryImages Parse(ElementBase parent, XElement elem)
        {
            LibraryImages result = new LibraryImages(parent, elem);
            // No typed list is kept here, so the images can be reached only through Children.
            result.ParseChildren(elem);
            return result;
        }
    }
    public class Image : ElementBase
    {
        public Image(ElementBase parent, XElement elem) : base(parent, elem) { }

        public new static Image Parse(ElementBase parent, XElement elem)
        {
            Image result = new Image(parent, elem);
            result.ParseChildren(elem);

            foreach (ElementBase child in result.Children)
            {
                if (child is InitFrom)
                {
                    result.InitFrom = child as InitFrom;
                }
            }
            return result;
        }

        public InitFrom InitFrom
        {
            get;
            set;
        }
    }
}
