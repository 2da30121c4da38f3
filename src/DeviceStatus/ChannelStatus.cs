/*
 * Holds a channel's two codes, the two codes they are expected to equal, and four status values.
 * LoadExpected fills the expected pair and the statuses from a six-entry array but leaves the
 * actual codes unchanged. MatchesExpected is true only when both pairs agree, and the two Get
 * methods pack fields into 16-bit words.
 */
namespace DeviceStatus
{
    class ChannelStatus
    {
        public int PrimaryCode;
        public int SecondaryCode;
        public int ExpectedPrimary;
        public int ExpectedSecondary;
        public int Status1;
        public int Status2;
        public int Status3;
        public int Status4;

        public ushort[] GetCodePair()
        {
            ushort[] words = new ushort[2];
            // The casts keep only the low 16 bits, so 70000 becomes 4464.
            words[0] = (ushort)PrimaryCode;
            words[1] = (ushort)SecondaryCode;
            return words;
        }
        public bool MatchesExpected()
        {
            return PrimaryCode == ExpectedPrimary && SecondaryCode == ExpectedSecondary;
        }
        public ushort[] GetStatusWords()
        {
            ushort[] words = new ushort[4];
            words[0] = (ushort)Status1;
            words[1] = (ushort)Status2;
            words[2] = (ushort)Status3;
            words[3] = (ushort)Status4;
            return words;
        }
        /// <summary>
        /// The array must hold at least six entries. A null array or a shorter one throws.
        /// </summary>
        public void LoadExpected(int[] values)
        {
            ExpectedPrimary = values[0];
            ExpectedSecondary = values[1];
            Status1 = values[2];
            Status2 = values[3];
            Status3 = values[4];
            Status4 = values[5];
        }
    }
}
