/*
 * Checks the word-array data classes on their own: each test loads a fixed int array, reads back
 * the decoded fields and, where the class can pack itself, compares the ushort words it writes
 * out. Two-word values are joined high word first, as 65536 × high + low. The last two tests cover
 * the float joiner and the event a request raises when it completes.
 */
using System;
using App.Clock;
using App.Devices;
using App.Modbus;
using DeviceSettings;
using DeviceStatus;
using RelayConfig;
using Xunit;

namespace Seldazo_PC.Tests
{
    public class DataClassTests
    {
        [Fact]
        public void FileHeaderDecodesEncodesAndCompares()
        {
            FileHeader header = new FileHeader();
            // Words 4 and 5 give the start address, 1 × 65536 + 16 = 65552, and words 7 and 8 give
            // the size, 2 × 65536 + 5 = 131077. Word 6 holds the flags, and 6 sets bits 2 and 4
            // but not 256.
            header.LoadFromArray(new int[] { 1, 2, 3, 4, 1, 16, 6, 2, 5, 9, 10 });
            Assert.Equal(65552, header.StartAddress);
            Assert.Equal(131077, header.FileSize);
            Assert.True(header.IsFlagTwoSet() && header.IsFlagFourSet() && !header.IsFlag256Set());
            // Only the first seven words are written back, so the size words and the two after
            // them are left out.
            Assert.Equal(new ushort[] { 1, 2, 3, 4, 1, 16, 6 }, header.ToArray());

            FileHeader other = new FileHeader();
            // This header's flags, size and trailing words all differ, yet it compares equal, so
            // IsSameHeader ignores them.
            other.LoadFromArray(new int[] { 1, 2, 3, 4, 1, 16, 0, 0, 0, 0, 0 });
            Assert.True(header.IsSameHeader(other));
            other.StartAddress = 17;
            Assert.False(header.IsSameHeader(other));
            Assert.Throws<Exception>(() => header.LoadFromArray(null));
        }

        [Fact]
        public void DeviceClockJoinsCounters()
        {
            DeviceClock clock = new DeviceClock();
            // Words 2 and 3 join to 2 × 65536 + 5 = 131077, and two 65535 words fill all 32 bits,
            // giving uint.MaxValue without overflow.
            clock.LoadFromArray(new int[] { 7, 8, 2, 5, 65535, 65535 });
            Assert.Equal(7, clock.firstValue);
            Assert.Equal(131077u, clock.firstCounter);
            Assert.Equal(uint.MaxValue, clock.secondCounter);
        }

        [Fact]
        public void DeviceTimestampLoadsAndWritesBack()
        {
            // Only the last six words carry the date: 24 is read as the year 2024, and 2-29 is a
            // valid leap day.
            int[] values = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 24, 2, 29, 23, 59, 58 };
            DeviceTimestamp stamp = new DeviceTimestamp();
            stamp.LoadFromArray(values);
            Assert.Equal(new DateTime(2024, 2, 29, 23, 59, 58), stamp.Timestamp);
            Assert.Equal(Array.ConvertAll(values, v => (ushort)v), stamp.ToArray());

            // Month 13 makes the DateTime construction throw, and the exception reaches the
            // caller.
            values[11] = 13;
            Assert.Throws<ArgumentOutOfRangeException>(() => new DeviceTimestamp().LoadFromArray(values));
        }

        [Fact]
        public void ChannelStatusMatchesAndPacks()
        {
            ChannelStatus status = new ChannelStatus();
            status.LoadExpected(new int[] { 3, 70000, 1, 2, 3, 4 });
            status.PrimaryCode = 3;
            status.SecondaryCode = 70000;
            Assert.True(status.MatchesExpected());
            // 70000 does not fit in a word, so only its low 16 bits are packed: 70000 − 65536 =
            // 4464.
            Assert.Equal(new ushort[] { 3, 4464 }, status.GetCodePair());
            Assert.Equal(new ushort[] { 1, 2, 3, 4 }, status.GetStatusWords());
            status.SecondaryCode = 1;
            Assert.False(status.MatchesExpected());
        }

        [Fact]
        public void RelayChannelLoadsMatchesAndPacks()
        {
            RelayChannel relay = new RelayChannel(3);
            Assert.False(relay.IsMatched());
            // The channel matches only once a status arrives whose first word equals the 3 given
            // to the constructor. The -1 packs to 65535, and a later null status leaves the
            // position at 2.
            relay.LoadStatus(new int[] { 3, 2, -1 });
            Assert.True(relay.IsMatched());
            Assert.Equal(new ushort[] { 2, 65535 }, relay.GetStatusWords());
            relay.LoadStatus(null);
            Assert.Equal(2, relay.Position);
            Assert.NotNull(relay.Log);
        }

        [Fact]
        public void ValueConverterJoinsTheHalvesWriteSettingSends()
        {
            foreach (float value in new float[] { 0f, 1f, 0.1f, 12.34f, 99999.99f })
            {
                byte[] bytes = BitConverter.GetBytes(value);
                // The little-endian float bytes are split into a high word from bytes 3 and 2 and
                // a low word from bytes 1 and 0, which is the order ToFloat joins them in. Exact
                // equality is required.
                int high = bytes[3] * 256 + bytes[2];
                int low = bytes[1] * 256 + bytes[0];
                Assert.Equal(value, az.ValueConverter.ToFloat(high, low));
            }
        }

        [Fact]
        public void ModbusRequestRaisesFinishedWhenCompletedIsSet()
        {
            ModbusRequest request = new ModbusRequest(3, 32785, 1, new ushort[1]);
            int raised = 0;
            request.Finished += r => { Assert.Same(request, r); raised++; };
            request.Completed = true;
            Assert.Equal(1, raised);
            Assert.True(request.Completed);
        }
    }
}
