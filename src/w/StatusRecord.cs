/*
 * Alarm status of one unit: relay-enable bits and event bits, two words each (bits of [1] are the
 * alarms 0..8, bits of [0] the alarms from 9 on). SameAs compares with a snapshot (false for none),
 * CopyFrom copies one.
 */
using System.Linq;

namespace w
{
    public class StatusRecord
    {
        public int[] AlarmRelayEnableBits = new int[2];
        public int[] AlarmEventBits = new int[2];

        public bool SameAs(StatusRecord other)
        {
            return other != null && AlarmRelayEnableBits.SequenceEqual(other.AlarmRelayEnableBits) && AlarmEventBits.SequenceEqual(other.AlarmEventBits);
        }

        public void CopyFrom(StatusRecord source)
        {
            AlarmRelayEnableBits = (int[])source.AlarmRelayEnableBits.Clone();
            AlarmEventBits = (int[])source.AlarmEventBits.Clone();
        }
    }
}
