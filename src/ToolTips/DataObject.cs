/*
 * Supplies sample data for the chart. GetData builds a new list of 100 points whose X runs from 0
 * to 99. Each point's three Y values are drawn at random from one shared static generator, so
 * every call returns different numbers.
 */
using System;
using System.Collections.Generic;

namespace Tooltips
{
    public class DataObject
    {
        /// <summary>
        /// Each property only reads or writes its backing field, and no change notification is
        /// raised.
        /// </summary>
        private int _xValue;
        public int XValue
        {
            get
            {
                return this._xValue;
            }
            set
            {
                this._xValue = value;
            }
        }

        private double _yValue;
        public double YValue
        {
            get
            {
                return this._yValue;
            }
            set
            {
                this._yValue = value;
            }
        }

        private double _yValue2;
        public double YValue2
        {
            get
            {
                return this._yValue2;
            }
            set
            {
                this._yValue2 = value;
            }
        }

        private double _yValue3;
        public double YValue3
        {
            get
            {
                return this._yValue3;
            }
            set
            {
                this._yValue3 = value;
            }
        }

        public DataObject(int xValue, double yValue, double yValue2, double yValue3)
        {
            this.XValue = xValue;
            this.YValue = yValue;
            this.YValue2 = yValue2;
            this.YValue3 = yValue3;
        }

        /// <summary>
        /// The generator is seeded once from the tick count, so values differ between runs and
        /// between calls to GetData.
        /// </summary>
        static Random rand = new Random(Environment.TickCount);
        public static List<DataObject> GetData()
        {
            List<DataObject> data = new List<DataObject>();
            for (int i = 0; i < 100; i++)
            {
                // Random.Next excludes its upper bound, so the three bands are 100 to 2999, 2000
                // to 4999 and 4000 to 9999. The bands overlap: for example, 2500 can come from
                // either of the first two.
                double yValue = rand.Next(100, 3000);
                double yValue2 = rand.Next(2000, 5000);
                double yValue3 = rand.Next(4000, 10000);
                data.Add(new DataObject(i, yValue, yValue2, yValue3));
            }

            return data;
        }
    }
}
