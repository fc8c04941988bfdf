/*
 * Holds COLLADA value arrays as typed lists. ArrayBase reads the required count attribute, and
 * Array<T> gives indexed and enumerable access to the list. Each concrete class fills mArray from
 * the element text in its own constructor, after the base constructors have parsed count. None of
 * these Parse methods calls ParseChildren, so elements nested inside an array are not added to the
 * tree.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace ColladaElements
{
    public abstract class ArrayBase : ElementBase
    {
        public int Count { get; set; }

        protected ArrayBase(ElementBase parent, XElement elem)
            : base(parent, elem)
        {
            // count is required, and a missing attribute fails on .Value. The number is not
            // compared with how many values are parsed later, so Count can differ from the list
            // length.
            Count = int.Parse(elem.Attribute((XName)"count").Value);
        }
    }

    public abstract class Array<T> : ArrayBase
    {
        /// <summary>
        /// Assigned by each subclass constructor, so the indexer and enumerator only work on a
        /// fully constructed subclass.
        /// </summary>
        protected List<T> mArray;

        protected Array(ElementBase parent, XElement elem) : base(parent, elem) { }

        /// <summary>
        /// A public GetEnumerator is enough for foreach to work on these arrays, even though they
        /// do not implement IEnumerable&lt;T&gt;.
        /// </summary>
        public System.Collections.Generic.IEnumerator<T> GetEnumerator()
        {
            return mArray.GetEnumerator();
        }
        public T this[int index] { 
            get { return mArray[index]; }
            set { mArray[index] =  value; }
        }
    }

    public class IdrefArray : Array<string>
    {
        protected IdrefArray(ElementBase parent, XElement elem) : base(parent, elem) 
        {
            // With RemoveEmptyEntries, runs of separators or separators at either end give no
            // empty ids, and empty text gives an empty list.
            mArray = new List<string>(elem.Value.Split(Util.ValueSeparators, StringSplitOptions.RemoveEmptyEntries));
        }

        public new static IdrefArray Parse(ElementBase parent, XElement elem)
        {
            return new IdrefArray(parent, elem);
        }
    }

    public class NameArray : Array<string>
    {
        protected NameArray(ElementBase parent, XElement elem) : base(parent, elem)
        {
            mArray = new List<string>(elem.Value.Split(Util.ValueSeparators, StringSplitOptions.RemoveEmptyEntries));
        }

        public new static NameArray Parse(ElementBase parent, XElement elem)
        {
            return new NameArray(parent, elem);
        }
    }
    public class BoolArray : Array<bool>
    {
        protected BoolArray(ElementBase parent, XElement elem) : base(parent, elem)
        {
            mArray = new List<bool>();
            string[] lst = elem.Value.Split(Util.ValueSeparators, StringSplitOptions.RemoveEmptyEntries);
            foreach (string val in lst)
            {
                // bool.Parse accepts only true or false, ignoring case and surrounding whitespace.
                // A token such as 1 or 0 throws FormatException.
                mArray.Add(bool.Parse(val));
            }
        }

        public new static BoolArray Parse(ElementBase parent, XElement elem)
        {
            return new BoolArray(parent, elem);
        }
    }
    public class FloatArray : Array<float>
    {
        protected FloatArray(ElementBase parent, XElement elem) : base(parent, elem)
        {
            float[] array = Util.ValueToFloatArray(elem);
            mArray = new List<float>(array);
        }
        public new static FloatArray Parse(ElementBase parent, XElement elem)
        {
            return new FloatArray(parent, elem);
        }
    }
    public class IntArray : Array<int>
    {
        protected IntArray(ElementBase parent, XElement elem) : base(parent, elem)
        {
            int[] array = Util.ValueToIntArray(elem);
            mArray = new List<int>(array);
        }

        public new static IntArray Parse(ElementBase parent, XElement elem)
        {
            return new IntArray(parent, elem);
        }
    }
}
