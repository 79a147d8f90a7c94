namespace Portable.SolreRex.Serialize
{
    using System;

    /// <summary>
    /// Used for creating a cryptographic connection.
    /// </summary>
    public class ConnectPacketFormatter : PacketFormatter
    {
        /// <summary>
        /// This represents the quantity of bytes that are expected to be in key value
        /// </summary>
        public const int KeySize = 16;

        /// <summary>
        /// This represents the quantity of bytes that are in the payload 
        /// </summary>
        public const int PayloadSize = 16;

        /// <summary>
        /// This is the maximum packet length to be used.  It is the quantity of bytes for the payload plus additional bytes for the header.
        /// </summary>
        public const int MaxPacketLength = 26;

        /// <summary>
        /// Instantiates the packet if that has not already been done; limits the maximum packet length as defined in <see cref="MaxPacketLength"/>; sets the packet type as defined by <see cref="PacketType.CryptographicConnect"/>; initializes packet header
        /// </summary>
        /// <param name="address">the address of the device that is being connected to</param>
        public override void CreatePacket(byte address)
        {
            // Only the first call builds the packet, so a later call with another address keeps
            // the header and any key data from the first packet.
            if (Packet == null)
            {
                // The 26-byte cap leaves 10 bytes for header and CRC around the 16-byte key.
                Packet = new Packet(PacketType.CryptographicConnect, MaxPacketLength);
                Packet.InitializeHeader(address);
            }
        }

        /// <summary>
        /// Appends the passed in byte array to the packet
        /// </summary>
        /// <param name="keyBytes">should represent key data</param>
        /// <exception cref="ArgumentException">if the length of keyBytes differs from <see cref="KeySize"/></exception>
        public void AddData(byte[] keyBytes)
        {
            // A null keyBytes throws NullReferenceException here before the length check is
            // reached.
            if (keyBytes.Length != KeySize)
            {
                throw new ArgumentException("keyBytes is not the right length");
            }

            Packet.Append(keyBytes);
            // The length field is rewritten after each append so it counts the key bytes before
            // CompletePacket applies the CRC.
            Packet.UpdateLength();
        }
    }
}
