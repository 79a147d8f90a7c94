/*
 * Feeds framed bytes one at a time into a ReceivedPacket, as a link would deliver them. It then
 * checks framing and CRC handling, plus the static readers that pull device info and parameter
 * results out of a finished packet. Frames come from the Frames helper, so address, type,
 * little-endian length and CRC-32 agree unless a test changes a byte afterwards. Offsets in the
 * comments below count from the first payload byte.
 */
using System;
using System.Linq;
using Portable.SolreRex;
using Portable.SolreRex.Serialize;
using Xunit;

namespace ToyDozer.Tests
{
    /// <summary>Received bytes become packets, and replies are read from them.</summary>
    public class ReplyParsingTests
    {
        /// <summary>
        /// Calls ValidateAndReset after every byte and ignores its result, so a bad start byte or
        /// CRC leaves whatever the packet kept rather than failing here.
        /// </summary>
        static Packet Receive(byte[] bytes)
        {
            var received = new ReceivedPacket();
            foreach (var b in bytes)
            {
                received.Packet.Append(b);
                received.Packet.ValidateAndReset();
            }
            return received.Packet;
        }

        [Fact]
        public void PacketIsCompleteExactlyAtItsLastCrcByte()
        {
            var frame = Frames.Frame(4, 0x06, 1, 2, 3);
            var received = new ReceivedPacket();
            for (var i = 0; i < frame.Length; i++)
            {
                // IsComplete stays false through every byte before the last CRC byte, and
                // ValidateAndReset returns true for each byte of a well-formed frame.
                Assert.False(received.Packet.IsComplete);
                received.Packet.Append(frame[i]);
                Assert.True(received.Packet.ValidateAndReset());
            }
            Assert.True(received.Packet.IsComplete);
            // Type byte 0x06 reads as ParameterReadResponse.
            Assert.Equal(PacketType.ParameterReadResponse, received.Packet.Type);
            Assert.Equal(4, received.Packet.SourceAddress);
            Assert.Equal(new byte[] { 1, 2, 3 }, received.Packet.GetPayload().ToArray());
        }

        [Fact]
        public void WrongStartBytesAndWrongCrcAreDropped()
        {
            // A wrong first byte leaves nothing, and so does 'C' followed by a wrong second byte;
            // 'B' 'P' keeps both bytes.
            Assert.Equal(0, Receive(new byte[] { (byte)'X' }).GetCompletePortion().Count);
            Assert.Equal(0, Receive(new byte[] { (byte)'C', (byte)'Q' }).GetCompletePortion().Count);
            Assert.Equal(2, Receive(new byte[] { (byte)'B', (byte)'P' }).GetCompletePortion().Count);

            var frame = Frames.Frame(4, 0x03, 9);
            // Flipping every bit of the last CRC byte makes the check fail once the frame ends,
            // and the whole packet is emptied.
            frame[frame.Length - 1] ^= 0xFF;
            var packet = Receive(frame);
            Assert.False(packet.IsComplete);
            Assert.Equal(0, packet.GetCompletePortion().Count);
        }

        /// <summary>
        /// Lays out a status payload: part number at 0, version at 4 and a serial number area
        /// starting at 8. Payloads of 60 bytes or more also get a hardware revision at 40 and a
        /// device name at 44.
        /// </summary>
        static Packet Status(int payloadLength)
        {
            var payload = new byte[payloadLength];
            BitConverter.GetBytes(1234u).CopyTo(payload, 0);
            BitConverter.GetBytes(0x00020003u).CopyTo(payload, 4);
            "SN-0001".Select(c => (byte)c).ToArray().CopyTo(payload, 8);
            if (payloadLength >= 60)
            {
                BitConverter.GetBytes(7u).CopyTo(payload, 40);
                "Dozer".Select(c => (byte)c).ToArray().CopyTo(payload, 44);
            }
            return Receive(Frames.Frame(0, 0x03, payload));
        }

        [Fact]
        public void DeviceInfoUnpackerReadsAStatusReply()
        {
            var full = Status(60);
            Assert.Equal(1234u, DeviceInfoUnpacker.GetSoftwarePartNumber(full));
            Assert.Equal(0x00020003u, DeviceInfoUnpacker.GetSoftwareVersion(full));
            // The serial number comes back as the full 32-byte area from offset 8 to 39, with the
            // unused tail as NUL characters.
            Assert.Equal("SN-0001".PadRight(32, '\0'), DeviceInfoUnpacker.GetSerialNumber(full));
            Assert.Equal(7u, DeviceInfoUnpacker.GetHardwareRevision(full));
            Assert.Equal("Dozer\0", System.Text.Encoding.ASCII.GetString(DeviceInfoUnpacker.GetDeviceName(full), 0, 6));

            // A 40-byte payload ends right after the serial number, so the revision and name come
            // back null instead of throwing.
            var revisionA = Status(40);
            Assert.Equal("SN-0001", DeviceInfoUnpacker.GetSerialNumber(revisionA).TrimEnd('\0'));
            Assert.Null(DeviceInfoUnpacker.GetHardwareRevision(revisionA));
            Assert.Null(DeviceInfoUnpacker.GetDeviceName(revisionA));

            // A packet of type 0x06 with no payload is refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => DeviceInfoUnpacker.GetSoftwarePartNumber(Receive(Frames.Frame(0, 0x06))));
        }

        [Fact]
        public void ParameterReadParserReadsTheFeatureAndStopsAtARecordThatDoesNotFit()
        {
            var stopped = -1;
            // 0xD1 0x07 is feature 2001 little endian, and the next byte is the support result.
            // Records read as a two-byte id, a result code, a length and that many value bytes,
            // with the first record also starting at offset 0. That gives 2001, code 0, length 2,
            // 'A' 'B', then 1108, code 2, length 0, ending at 10.
            var reply = Receive(Frames.Frame(4, 0x06, 0xD1, 0x07, 0, 2, 0x41, 0x42, 0x54, 0x04, 2, 0));
            Assert.Equal(2001, ParameterReadParser.GetRequestedFeature(reply));
            Assert.Equal(0, ParameterReadParser.GetSupportResult(reply));
            var whole = ParameterReadParser.GetParameterResults(reply, ref stopped);
            Assert.Equal(10, stopped);
            Assert.Equal(new ushort?[] { 2001, 1108 }, whole.Select(f => f.ParameterId));
            Assert.Equal(new byte[] { 0x41, 0x42 }, whole[0].Value);
            Assert.Equal((byte)ParameterResultCode.InvalidParameter, whole[1].ResultCode);
            Assert.Empty(whole[1].Value);

            // After one 5-byte record, three bytes remain, which is too few for a record header,
            // so parsing stops at 5 with one result.
            var cut = ParameterReadParser.GetParameterResults(Receive(Frames.Frame(0, 0x06, 0xD1, 0x07, 0, 1, 9, 0x54, 0x04, 0)), ref stopped);
            Assert.Single(cut);
            Assert.Equal(5, stopped);

            // Length 3 with only two value bytes left means even the first record does not fit, so
            // there are no results and parsing stops at 0.
            var overLong = ParameterReadParser.GetParameterResults(Receive(Frames.Frame(0, 0x06, 0xD1, 0x07, 0, 3, 1, 2)), ref stopped);
            Assert.Empty(overLong);
            Assert.Equal(0, stopped);
        }

        [Fact]
        public void ParameterSetParserReadsResultsAndStopsAtLeftoverBytes()
        {
            var stopped = -1;
            // Set results are three bytes each, an id and a result code: 2002 with 0, then 0x0455
            // (1109) with 2, ending at 6.
            var whole = ParameterSetParser.GetParameterResults(Receive(Frames.Frame(0, 0x08, 0xD2, 0x07, 0, 0x55, 0x04, 2)), ref stopped);
            Assert.Equal(6, stopped);
            Assert.Equal(new ushort?[] { 2002, 1109 }, whole.Select(f => f.ParameterId));
            Assert.Equal(new byte?[] { 0, 2 }, whole.Select(f => f.ResultCode));

            // The two bytes left after the first record are not a full record and stay unread;
            // stopped points at them.
            var cut = ParameterSetParser.GetParameterResults(Receive(Frames.Frame(0, 0x08, 0xD2, 0x07, 0, 0x55, 0x04)), ref stopped);
            Assert.Single(cut);
            Assert.Equal(3, stopped);
        }
    }
}
