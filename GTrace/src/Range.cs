/*
 * Tracks the smallest and largest values passed to check. Before any check the span is the full
 * double range; the first check after construction or init collapses it to that value, while a
 * copy keeps the copied bounds and only widens them.
 */
using System;

namespace GTrace
{
    public class Range
    {
         private bool unUsed = true;

        public double min;
        public double max;

        public Range()
        {
            init();
        }

        public Range(Range src)
        {
            unUsed = false;
            this.min = src.min;
            this.max = src.max;
        }

        public void init()
        {
            unUsed = true;
            min = double.MinValue;
            max = double.MaxValue;
        }

        public void check(double value)
        {
            if (unUsed)
            {
                unUsed = false;
                min = value;
                max = value;
            }

            if (value < min)
                min = value;
            if (max < value)
                max = value;
        }
    }
}
