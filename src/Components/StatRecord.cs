/*
 * One statistic record of the monitoring grid for up to four channels: whether a value is there,
 * when it was taken, and the value.
 */
using System;

namespace Components
{
    class StatRecord
    {
        public bool[] BoolenValues = new bool[4];
        public DateTime[] DateTimeValues = new DateTime[4];
        public float[] FloatValues = new float[4];
    }
}
