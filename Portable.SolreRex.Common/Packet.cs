using System;
using Portable.Common.ErrorChecking;
using Portable.SolreRex.Common;

namespace Portable.SolreRex
{
    /// <summary>
    /// One protocol packet: id bytes, address, type, payload length (2), payload, then a CRC-32
    /// that is not counted in the length. The maximum length counts every byte, CRC included.
    /// </summary>
    public class Packet
    {
        public const int DefaultMaxPacketLength = 1024;
        public const int HeaderLength = 6;
        public const int CrcLength = 4;

        private const int AddressOffset = 2;
        private const int TypeOffset = 3;
        private const int LengthOffset = 4;

        private readonly byte[] _buffer;
        private readonly int _maxLength;
        private PacketType _type;
        private int _count;

        public Packet(PacketType type, int maxLength = DefaultMaxPacketLength)
        {
            _type = type;
            _maxLength = maxLength;
            _buffer = new byte[maxLength];
        }

        /// <summary>
        /// The type byte once the header holds one, else the type the packet was made with.
        /// </summary>
        public PacketType Type
        {
            get { return _count > TypeOffset ? (PacketType)_buffer[TypeOffset] : _type; }
        }

        /// <summary>
        /// The target of a request, the source of a reply.
        /// </summary>
        public byte SourceAddress
        {
            get { return _buffer[AddressOffset]; }
        }

        public int PayloadSize
        {
            get { return _count >= HeaderLength ? BitConverter.ToUInt16(_buffer, LengthOffset) : 0; }
        }

        /// <summary>
        /// True once header, payload and CRC are all in.
        /// </summary>
        public bool IsComplete
        {
            get { return _count >= HeaderLength && _count >= HeaderLength + PayloadSize + CrcLength; }
        }

        public void Reset(PacketType type)
        {
            _type = type;
            _count = 0;
        }

        public void InitializeHeader()
        {
            InitializeHeader(DeviceConstants.MasterNodeAddress);
        }

        public void InitializeHeader(byte address)
        {
            _count = 0;
            Append(new[] { DeviceConstants.PacketId0Version2, DeviceConstants.PacketId1, address, (byte)_type, (byte)0, (byte)0 });
        }

        public void Append(byte value)
        {
            Append(new[] { value });
        }

        public void Append(uint value)
        {
            Append(BitConverter.GetBytes(value));
        }

        public void Append(byte[] data)
        {
            if (_count + data.Length > _maxLength)
            {
                throw new InvalidOperationException("Packet would exceed its maximum length of " + _maxLength);
            }

            Array.Copy(data, 0, _buffer, _count, data.Length);
            _count += data.Length;
        }

        /// <summary>
        /// Writes the payload length: every byte after the header written so far.
        /// </summary>
        public void UpdateLength()
        {
            var length = BitConverter.GetBytes((ushort)(_count - HeaderLength));
            Array.Copy(length, 0, _buffer, LengthOffset, length.Length);
        }

        public ArraySegment<byte> GetCompletePortion()
        {
            return new ArraySegment<byte>(_buffer, 0, _count);
        }

        public ArraySegment<byte> GetPayload()
        {
            return new ArraySegment<byte>(_buffer, HeaderLength, Math.Min(PayloadSize, Math.Max(0, _count - HeaderLength)));
        }

        /// <summary>
        /// Drops what has been received when it cannot be a packet: wrong start bytes, a length
        /// past the maximum, or, once complete, a CRC that does not match. Returns false when it
        /// dropped the bytes.
        /// </summary>
        public bool ValidateAndReset()
        {
            var valid = (_count < 1 || _buffer[0] == DeviceConstants.PacketId0Version2 || _buffer[0] == DeviceConstants.PacketId0Version1)
                && (_count < 2 || _buffer[1] == DeviceConstants.PacketId1)
                && (_count < HeaderLength || HeaderLength + PayloadSize + CrcLength <= _maxLength)
                && (!IsComplete || CrcMatches());

            if (!valid)
            {
                _count = 0;
            }

            return valid;
        }

        private bool CrcMatches()
        {
            var buffer = _buffer;
            var end = HeaderLength + PayloadSize;
            return Crc32.calculate_crc32(0xFFFFFFFF, ref buffer, 0, end) == BitConverter.ToUInt32(_buffer, end);
        }
    }
}
