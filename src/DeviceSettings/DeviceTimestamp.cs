/*
 * Holds one device record of sixteen integer words: ten opaque words followed by a date and time
 * whose year is stored as an offset from 2000. LoadFromArray fills the fields from an int array
 * and builds a DateTime from the last six entries. ToArray packs the same sixteen fields back into
 * 16-bit words in the same order. For a valid date and values that fit 0 to 65535, loading and
 * then calling ToArray gives back the input.
 */
using System;

namespace DeviceSettings
{
    public class DeviceTimestamp
    {
        public int Word0;
        public int Word1;
        public int Word2;
        public int Word3;
        public int Word4;
        public int Word5;
        public int Word6;
        public int Word7;
        public int Word8;
        public int Word9;
        public int YearShort;                    //現在時刻．西暦年
        public int Month;                        //現在時刻．月
        public int Day;                          //現在時刻．日
        public int Hour;                         //現在時刻．時
        public int Minute;                       //現在時刻．分
        public int Second;                       //現在時刻．秒

        public DateTime Timestamp;               //現在時刻

        /// <summary>
        /// レコード情報をセットする
        /// </summary>
        /// <param name="values">レコード</param>
        public void LoadFromArray(int[] values)
        {
            // A null array throws. The array needs at least sixteen entries, or the indexing below
            // throws IndexOutOfRangeException.
            if (values == null) { throw new Exception(LicenseGuard.StringTable.Get(67516)); }
            Word0 = values[0];
            Word1 = values[1];
            Word2 = values[2];
            Word3 = values[3];
            Word4 = values[4];
            Word5 = values[5];
            Word6 = values[6];
            Word7 = values[7];
            Word8 = values[8];
            Word9 = values[9];

            // The year is stored as an offset from 2000, so 24 gives 2024. An impossible date such
            // as month 13 throws ArgumentOutOfRangeException, and Word0 to Word9 stay already
            // assigned.
            Timestamp = new DateTime(values[10] + 2000, values[11], values[12], values[13], values[14], values[15]);
            // The six fields are derived from Timestamp rather than copied from the array, so they
            // always agree with it.
            YearShort = Timestamp.Year - 2000;
            Month = Timestamp.Month;
            Day = Timestamp.Day;
            Hour = Timestamp.Hour;
            Minute = Timestamp.Minute;
            Second = Timestamp.Second;
        }
        /// <summary>
        /// レコードを16ビット整数の配列として出力する
        /// </summary>
        /// <returns>レコード</returns>
        public ushort[] ToArray()
        {
            // Each cast keeps only the low 16 bits, so a field holding -1 is written as 65535.
            ushort[] words = new ushort[16];

            words[0] = (ushort)(Word0);
            words[1] = (ushort)(Word1);
            words[2] = (ushort)(Word2);
            words[3] = (ushort)(Word3);
            words[4] = (ushort)(Word4);
            words[5] = (ushort)(Word5);
            words[6] = (ushort)(Word6);
            words[7] = (ushort)(Word7);
            words[8] = (ushort)(Word8);
            words[9] = (ushort)(Word9);
            words[10] = (ushort)(YearShort);
            words[11] = (ushort)(Month);
            words[12] = (ushort)(Day);
            words[13] = (ushort)(Hour);
            words[14] = (ushort)(Minute);
            words[15] = (ushort)(Second);

            return words;
        }
    }
}
