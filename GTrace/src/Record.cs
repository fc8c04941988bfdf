/*
 * One sample: data holds the x, y and z axis values, the resultant, temperature and humidity at
 * indices 0 to 5, exposed through read-only properties.
 */
using System;

namespace GTrace
{
    public class Record
    {
        public double[] data = new double[6];
        public DateTime dateTime;
        public string note = "";
        public int flag = 0;
        public long relativeTicks = 0;  // debug計測用。GMin1000等にはない。

        #region プロパティアクセサ
        public double xAxis
        {
            get { return data[0];}
        }

        public double yAxis
        {
            get { return data[1]; }
        }

        public double zAxis
        {
            get { return data[2]; }
        }

        public double resultant
        {
            get { return data[3]; }
        }

        public double temperature
        {
            get { return data[4]; }
        }

        public double humidity
        {
            get { return data[5]; }
        }
        #endregion

        /// <summary>
        /// Euclidean length of the three axes, computed in two steps: (3, 4, 12) gives
        /// sqrt(9+16)=5, then sqrt(25+144)=13. The value is returned without being stored in
        /// data[3].
        /// </summary>
        internal double calcResultant()
        {
            double tmp = Math.Sqrt(data[0] * data[0] + data[1] * data[1]);
            tmp = Math.Sqrt(tmp * tmp + data[2] * data[2]);
            return tmp;
        }

    }
}
