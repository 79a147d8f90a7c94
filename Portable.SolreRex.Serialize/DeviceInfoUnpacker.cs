namespace Portable.SolreRex.Serialize
{
    using System;
    using System.Text;

    /// <summary>
    /// Compiles all of the responses collected into a response object.
    /// </summary>
    public class DeviceInfoUnpacker
    {
        /// <summary>
        /// Byte Offset in the payload where the 4-byte software part number is located
        /// </summary>
        public const int SoftwarePartNumberOffset = UInt32Size * 0;

        /// <summary>
        /// Byte Offset in the payload where the 4-byte software version number is located
        /// </summary>
        public const int SoftwareVersionOffset = UInt32Size * 1;

        /// <summary>
        /// Byte Offset in the payload where the 32-byte serial number is located
        /// </summary>
        public const int SerialNumberOffset = UInt32Size * 2;

        /// <summary>
        /// Byte Length of the serial number
        /// </summary>
        public const int SerialNumberLength = UInt32Size * 8;

        /// <summary>
        /// Byte Offset in the payload where the 4-byte hardware revision number is located
        /// </summary>
        public const int HardwareRevisionOffset = (UInt32Size * 2) + SerialNumberLength;

        /// <summary>
        /// Byte Length of the device's hardware revision
        /// </summary>
        public const int HardwareRevisionLength = UInt32Size * 1;

        /// <summary>
        /// The byte length of revision A's packet
        /// </summary>
        public const int RevisionALength = HardwareRevisionOffset;

        /// <summary>
        /// Byte Offset in the payload where the 16-byte device name is located
        /// </summary>
        public const int DeviceNameOffset = HardwareRevisionOffset + HardwareRevisionLength;

        /// <summary>
        /// Byte Length of the devices given name
        /// </summary>
        public const int DeviceNameLength = UInt32Size * 4;

        /// <summary>
        /// The byte length of revision B's packet
        /// </summary>
        public const int RevisionBLength = DeviceNameOffset + DeviceNameLength;

        /// <summary>
        /// Every offset above is a multiple of this size, for example the hardware revision offset
        /// is 8 + 32 = 40 and the device name offset is 44.
        /// </summary>
        private const int UInt32Size = 4;

        /// <summary>
        /// Provides the software part number as an unsigned integer
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>a 32-bit unsigned integer indicating the device's part number</returns>
        /// <exception cref="ArgumentNullException">if payload is null</exception>
        /// <exception cref="ArgumentException">if packet type does not match expected</exception>
        public static uint GetSoftwarePartNumber(Packet packet)
        {
            // Only Status packets are accepted, so a wrong type throws before any bytes are read.
            ConfirmPacketType(packet);

            var payload = packet.GetPayload();
            // The part number is the first four payload bytes, read in the byte order of the host
            // platform.
            return BitConverter.ToUInt32(payload.Array, payload.Offset);
        }

        /// <summary>
        /// Provides the software version number as an unsigned integer
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>a 32-bit unsigned integer indicating the device's software version</returns>
        /// <exception cref="ArgumentNullException">if payload is null</exception>
        /// <exception cref="ArgumentException">if packet type does not match expected</exception>
        public static uint GetSoftwareVersion(Packet packet)
        {
            ConfirmPacketType(packet);

            var payload = packet.GetPayload();
            return BitConverter.ToUInt32(payload.Array, payload.Offset + SoftwareVersionOffset);
        }

        /// <summary>
        /// Provides the serial number of the device that answered the request for information
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>a string that equals the serial number of the device</returns>
        /// <exception cref="ArgumentNullException">if payload is null</exception>
        /// <exception cref="ArgumentException">if packet type does not match expected</exception>
        public static string GetSerialNumber(Packet packet)
        {
            ConfirmPacketType(packet);

            var payload = packet.GetPayload();
            return Encoding.UTF8.GetString(payload.Array, payload.Offset + SerialNumberOffset, SerialNumberLength);
        }

        /// <summary>
        /// Provides the hardware revision number as an unsigned integer object
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>a 32-bit unsigned integer indicating the device's hardware version</returns>
        public static uint? GetHardwareRevision(Packet packet)
        {
            // Only payloads of at least 60 bytes (revision B) carry a revision; shorter ones
            // return null. This method does not check for null or the packet type.
            if (packet.PayloadSize >= RevisionBLength)
            {
                var payload = packet.GetPayload();
                return BitConverter.ToUInt32(payload.Array, payload.Offset + HardwareRevisionOffset);
            }

            return default(uint?);
        }

        /// <summary>
        /// Provides the device name provided by the software upgrade utility during firmware programming in ascii format
        /// </summary>
        /// <param name="packet">the packet code was received upon</param>
        /// <returns>a 16-byte array holding the device's given name</returns>
        public static byte[] GetDeviceName(Packet packet)
        {
            // As with the revision, payloads shorter than 60 bytes return null rather than a name.
            if (packet.PayloadSize >= RevisionBLength)
            {
                var payload = packet.GetPayload();
                var deviceName = new byte[DeviceNameLength];
                // The name is copied so the caller never holds a view into the packet buffer.
                Array.Copy(payload.Array, payload.Offset + DeviceNameOffset, deviceName, 0, DeviceNameLength);
                return deviceName;
            }

            return null;
        }

        private static void ConfirmPacketType(Packet packet)
        {
            if (packet == null)
            {
                throw new ArgumentNullException("packet");
            }

            if (packet.Type != PacketType.Status)
            {
                throw new ArgumentException("Unexpected packet type found in the validation");
            }
        }
    }
}
