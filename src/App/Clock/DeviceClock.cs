/*
 * Holds two plain values and two 32-bit counters decoded from six device words. Each counter joins
 * a high word and a low word, so 2 and 5 give 131077.
 */
using System;

namespace App.Clock
{
    class DeviceClock
    {
        public int firstValue;
        public int secondValue;
        public uint firstCounter;
        public uint secondCounter;

        public void LoadFromArray(int [] words)
        {
            if (words == null)
                throw new Exception("PLC bilgisi alınamadı...");

            firstValue = words[0];
            secondValue = words[1];
            firstCounter = (UInt32)words[2];
            firstCounter <<= 16;
            firstCounter += (UInt32)words[3];

            secondCounter = (UInt32)words[4];
            secondCounter <<= 16;
            secondCounter += (UInt32)words[5];
        }
    }
}
