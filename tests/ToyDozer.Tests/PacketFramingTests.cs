/*
 * Builds request packets with each formatter and compares the finished bytes with Frames.Frame,
 * given CreatePacket's argument, a byte that differs per formatter, and the payload. A formatter
 * is used in order: CreatePacket, then its add or set calls, then CompletePacket, after which
 * Packet.GetCompletePortion gives the bytes. Other tests cover the CRC routine and check that the
 * device info request equals the one TcpDeviceEnumerator builds. They also check that oversized
 * data, a second poll byte and appends to a finished packet are refused.
 */
using System;
using System.Linq;
using System.Reflection;
using Portable.Common.Communication.Wifi;
using Portable.SolreRex;
using Portable.SolreRex.Common;
using Portable.SolreRex.Parameters;
using Portable.SolreRex.Serialize;
using Xunit;

namespace ToyDozer.Tests
{
    /// <summary>The formatters frame requests as the packet format says.</summary>
    public class PacketFramingTests
    {
        static byte[] Bytes(PacketFormatter formatter)
        {
            return formatter.Packet.GetCompletePortion().ToArray();
        }

        [Fact]
        public void CrcMatchesTheStandardCheckValueWithoutFinalXor()
        {
            var data = System.Text.Encoding.ASCII.GetBytes("123456789");
            // 0xCBF43926 is the well-known CRC-32 check value of 123456789; starting from
            // 0xFFFFFFFF, the routine returns its complement, the value before the final XOR.
            Assert.Equal(~0xCBF43926u, Portable.Common.ErrorChecking.Crc32.calculate_crc32(0xFFFFFFFF, ref data, 0, data.Length));
        }

        [Fact]
        public void DeviceInfoRequestCarriesThePollByteAndMatchesTheTcpEnumeratorsOwn()
        {
            var formatter = new DeviceInfoFormatter();
            formatter.CreatePacket(7);
            // true adds the single payload byte 0x01 after the formatter's 0x02.
            formatter.SetPollSlaves(true);
            formatter.CompletePacket();
            Assert.Equal(Frames.Frame(7, 0x02, 0x01), Bytes(formatter));

            formatter.CreatePacket(0);
            // The overload taking an address must give the same bytes as TcpDeviceEnumerator's
            // private static request builder, fetched by reflection, with a one-byte payload.
            formatter.SetPollSlaves(DeviceConstants.SharedSlaveAddress);
            formatter.CompletePacket();
            var tcp = (Packet)typeof(TcpDeviceEnumerator).GetMethod("GetDeviceInfoRequestPacket", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal(Bytes(formatter), tcp.GetCompletePortion().ToArray());
            Assert.Equal(1, tcp.PayloadSize);

            formatter.CreatePacket(0);
            formatter.SetPollSlaves(false);
            // A poll byte is already set, so a second SetPollSlaves throws.
            Assert.Throws<InvalidOperationException>(() => formatter.SetPollSlaves(true));
        }

        [Fact]
        public void ParameterReadListsTheIds()
        {
            var formatter = new ParameterReadFormatter();
            formatter.CreatePacket(0);
            formatter.Initialize(5);
            // Ids go in low byte first: 2001 = 0x07D1 gives D1 07, and the string parameter's id
            // 3001 = 0x0BB9 gives B9 0B.
            formatter.Add(2001);
            formatter.Add(new StringParameter(new StringParameterDescriptor(3001, "Feedback")));
            formatter.CompletePacket();
            Assert.Equal(Frames.Frame(5, 0x05, 0xD1, 0x07, 0xB9, 0x0B), Bytes(formatter));
        }

        [Fact]
        public void ParameterSetWritesIdLengthAndValue()
        {
            var parameter = new NumericParameter(new NumericParameterDescriptor(ParameterType.Unsigned16Bit, 1108, "Command", false, 2));
            parameter.SetValue(4660m);
            var formatter = new ParameterSetFormatter();
            formatter.CreatePacket(3);
            // Each entry is the id low byte first, a length byte, then the value: 1108 = 0x0454
            // gives 54 04, and the 16-bit value 4660 = 0x1234 takes 2 bytes as 34 12; raw bytes
            // carry their own length, here 1.
            formatter.Add(parameter);
            formatter.Add(0xEC7A, new byte[] { 9 });
            formatter.Add(60535, new DateTime(2024, 3, 10, 13, 45, 30)); // a Sunday
            // The date is written under its id 60535 = 0xEC77 with a length of seven bytes.
            formatter.CompletePacket();
            Assert.Equal(Frames.Frame(3, 0x07,
                0x54, 0x04, 2, 0x34, 0x12,
                0x7A, 0xEC, 1, 9,
                0x77, 0xEC, 7, 24, 2, 10, 13, 45, 30, 6), Bytes(formatter));
        }

        [Fact]
        public void FixedPacketsFrameTheirPayloads()
        {
            // A key made of the bytes 1 to 16, which the connect formatter takes whole.
            var key = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();
            var connect = new ConnectPacketFormatter();
            connect.CreatePacket(2);
            connect.AddData(key);
            connect.CompletePacket();
            Assert.Equal(Frames.Frame(2, 0x01, key), Bytes(connect));

            var disconnect = new DisconnectPacketFormatter();
            disconnect.CreatePacket(2);
            disconnect.CompletePacket();
            Assert.Equal(Frames.Frame(2, 0x04), Bytes(disconnect));

            var reboot = new RebootPacketFormatter();
            reboot.CreatePacket(2);
            reboot.CompletePacket();
            Assert.Equal(Frames.Frame(2, 0x0B), Bytes(reboot));

            var erase = new SectorEraseFormatter();
            erase.CreatePacket(2);
            // The two sector constants are expected to be 4 and 5.
            erase.AddData(new byte[] { DeviceConstants.ApplicationSector1, DeviceConstants.ApplicationSector2 });
            erase.CompletePacket();
            Assert.Equal(Frames.Frame(2, 0x0C, 4, 5), Bytes(erase));

            var data = new ProgrammingDataFormatter();
            data.CreatePacket(2);
            data.AddData(new byte[] { 0xAA, 0xBB, 0xCC });
            data.CompletePacket();
            Assert.Equal(Frames.Frame(2, 0x09, 0xAA, 0xBB, 0xCC), Bytes(data));

            var done = new ProgrammingDoneFormatter();
            done.CreatePacket(2);
            done.CompletePacket();
            Assert.Equal(Frames.Frame(2, 0x0A), Bytes(done));
        }

        [Fact]
        public void FormattersRefuseWhatDoesNotFit()
        {
            var connect = new ConnectPacketFormatter();
            connect.CreatePacket(0);
            // 15 bytes are refused, though 16 were accepted above.
            Assert.Throws<ArgumentException>(() => connect.AddData(new byte[15]));

            var erase = new SectorEraseFormatter();
            erase.CreatePacket(0);
            // Seven sector bytes are refused, where two were accepted above.
            Assert.Throws<ArgumentException>(() => erase.AddData(new byte[7]));

            var reboot = new RebootPacketFormatter();
            reboot.CreatePacket(0);
            reboot.CompletePacket();
            // Once CompletePacket has run, appending to the packet throws.
            Assert.Throws<InvalidOperationException>(() => reboot.Packet.Append(0));
        }
    }
}
