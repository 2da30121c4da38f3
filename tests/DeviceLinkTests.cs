/*
 * Runs the communication layers against a simulated device on a local port. The tests cover the
 * Modbus master's register round trip and its failure results, the device link's command handshake
 * polled through the status register, and the calibration form, whose private controls and methods
 * are reached by reflection.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ap;
using App.Connections;
using CalibrationUi;
using Norvavan.BtCommunicator;
using Xunit;

namespace Seldazo_PC.Tests
{
    public class DeviceLinkTests
    {
        [Fact]
        public void MasterReadsBackWhatItWrote()
        {
            using (StubDevice stub = new StubDevice(0))
            {
                ModbusMaster master = new ModbusMaster(stub.Settings);
                ushort[] values = new ushort[300];
                // 300 registers is more than the 125 that a single standard Modbus read may
                // return. Each value is i × 211, at most 63089, so none wraps.
                for (int i = 0; i < values.Length; i++) values[i] = (ushort)(i * 211);
                Assert.True(master.WriteMultipleRegisters(40000, values));
                Assert.Equal(values, master.ReadHoldingRegisters(40000, values.Length));
                // The simulator stores the value at the same address the master was given, 40005
                // here, with no offset.
                Assert.Equal(values[5], stub.Device.Registers[40005]);
            }
        }

        [Fact]
        public void DeadPortAndBadCrcGiveFailedResults()
        {
            // Binding port 0 gets a free port, which is closed again at once, so the later
            // connection is refused. The failure shows as null from a read and false from a write.
            TcpListener dead = new TcpListener(IPAddress.Loopback, 0);
            dead.Start();
            int deadPort = ((IPEndPoint)dead.LocalEndpoint).Port;
            dead.Stop();
            ModbusMaster master = new ModbusMaster(new ConnectionSettings(1, null, "127.0.0.1", deadPort, 0, 1, 0));
            Assert.Null(master.ReadHoldingRegisters(0, 1));
            Assert.False(master.WriteMultipleRegisters(0, new ushort[] { 1 }));

            // A peer that answers every request with a read reply whose CRC is wrong.
            TcpListener garbled = new TcpListener(IPAddress.Loopback, 0);
            garbled.Start();
            new Thread(() =>
            {
                using (TcpClient client = garbled.AcceptTcpClient())
                {
                    // Reads the 8-byte request, then replies as unit 1, function 3, with 2 data
                    // bytes holding 7, followed by two check bytes.
                    client.GetStream().Read(new byte[8], 0, 8);
                    client.GetStream().Write(new byte[] { 1, 3, 2, 0, 7, 0x12, 0x34 }, 0, 7);
                }
            }) { IsBackground = true }.Start();
            master = new ModbusMaster(new ConnectionSettings(1, null, "127.0.0.1", ((IPEndPoint)garbled.LocalEndpoint).Port, 0, 1, 0));
            Assert.Null(master.ReadHoldingRegisters(0, 1));
            garbled.Stop();
        }

        [Fact]
        public void HandshakeGoesBusyThenReportsSuccessOrError()
        {
            using (StubDevice stub = new StubDevice(0))
            {
                DeviceLink link = new DeviceLink(stub.Settings);
                Assert.Equal(2, link.ReadChannelCount());

                // A command is a written channel and item followed by the command word. The first
                // status poll returns the command number itself, and the next returns the
                // completion code, 4 for this read.
                Assert.True(link.WriteChannelItem(2, 7) && link.WriteCommand(1));
                Assert.Equal(1, link.ReadStatus());
                Assert.Equal(4, link.ReadStatus());
                int[] result = link.ReadResult();
                Assert.Equal(new[] { 2, 7, 3 }, new[] { result[0], result[1], result[2] });
                // Result words 3 and 4 join, high word first, into the float 207.5.
                Assert.Equal(207.5f, az.ValueConverter.ToFloat(result[3], result[4]));

                Assert.True(link.WriteSettingWords(2, 0x3F80, 0, 0, 0) && link.WriteCommand(3));
                Assert.Equal(3, link.ReadStatus());
                Assert.Equal(6, link.ReadStatus());
                Assert.Equal(new[] { 3, 3, 7, 2 }, link.ReadAssignment());

                // Channel 9, beyond the two reported, and command 8 both end in status 5.
                Assert.True(link.WriteChannelItem(9, 7) && link.WriteCommand(1));
                link.ReadStatus();
                Assert.Equal(5, link.ReadStatus());
                Assert.True(link.WriteChannelItem(1, 7) && link.WriteCommand(8));
                link.ReadStatus();
                Assert.Equal(5, link.ReadStatus());
            }
            // Nothing listens on loopback port 1, so the status read fails and reports -1.
            Assert.Equal(-1, new DeviceLink(new ConnectionSettings(1, null, "127.0.0.1", 1, 0, 1, 0)).ReadStatus());
        }

        [Fact]
        public void CalibrationFormReadsAndWritesAChannelSetting()
        {
            using (StubDevice stub = new StubDevice(0))
            using (CalibrationForm form = new CalibrationForm(stub.Settings))
            {
                // The form's constructor has already read the channel count and the channel items
                // from the device.
                Assert.Equal("2", Control<TextBox>(form, "channelCountTextBox").Text);
                Assert.StartsWith("3", Control<TextBox>(form, "channel1ItemTextBox").Text);
                Control<ComboBox>(form, "itemComboBox").SelectedIndex = 5;

                Assert.True(Call(form, "ReadSetting"));
                Assert.Equal(105.5m, Control<NumericUpDown>(form, "firstValueUpDown").Value);
                Assert.Equal(1.25m, Control<NumericUpDown>(form, "secondValueUpDown").Value);
                Assert.Equal(1, Control<ComboBox>(form, "modeComboBox").SelectedIndex);

                Control<NumericUpDown>(form, "firstValueUpDown").Value = 42.25m;
                Control<ComboBox>(form, "modeComboBox").SelectedIndex = 2;
                Assert.True(Call(form, "WriteSetting"));
                // Mode index 2 is stored as 2, and the value is stored as a high and low word pair
                // under item 5. The item index 5 also lands in register 33011.
                Assert.Equal(2, stub.Device.Settings[1, 5, 0]);
                Assert.Equal(42.25f, az.ValueConverter.ToFloat(stub.Device.Settings[1, 5, 1], stub.Device.Settings[1, 5, 2]));
                Assert.Equal(5, stub.Device.Registers[33011]);
            }
        }

        private static T Control<T>(Form form, string name)
        {
            // GetField returns null for a name the form lacks, so a renamed control fails here
            // with a NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static bool Call(Form form, string method)
        {
            // The target must be a private instance method with no parameters that returns bool.
            return (bool)form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        }
    }
}
