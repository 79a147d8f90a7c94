namespace Portable.SolreRex.Serialize
{
    using System;

    /// <summary>
    /// Serializes device information requests
    /// </summary>
    public class DeviceInfoFormatter : PacketFormatter
    {
        /// <summary>
        /// The number of bytes that represent the 'PollSlaves' parameter
        /// </summary>
        public const int PollSlavesParameterSize = 1;

        /// <summary>
        /// The byte position of the 'PollSlaves' parameter
        /// </summary>
        public const int PollSlavesParameterOffset = 0;

        /// <summary>
        /// The packet size of the <see cref="PacketType.DeviceInformation"/> request packet
        /// </summary>
        public const int MaxPacketSize = 0x0B;

        /// <summary>
        /// For the <see cref="PacketType.DeviceInformation"/> request packet give the provided address, INITIALIZES the header and sets the packet type
        /// </summary>
        /// <param name="address">the bus address specified for the message</param>
        public override void CreatePacket(byte address)
        {
            // Every call replaces the packet, so any poll byte added before is discarded.
            Packet = new Packet(PacketType.DeviceInformation, MaxPacketSize);
            Packet.InitializeHeader(address);
        }

        /// <summary>
        /// Appends a single byte to indicate the parameter being requested is the 'PollSlaves' parameter
        /// </summary>
        /// <param name="pollSlaves">a boolean value indicating if slaves are being polled when a device poll is occuring</param>
        /// <exception cref="InvalidOperationException">thrown if parameter is added when packet is too long; or
        /// if packet is completed and closed; or if packet was never initialized (opened)</exception>
        public void SetPollSlaves(bool pollSlaves)
        {
            // Once seven bytes are already complete, further appends are refused, which keeps the
            // packet within the 11-byte size.
            if (Packet.GetCompletePortion().Count >= 7)
            {
                throw new InvalidOperationException();
            }

            // The flag goes out as one byte, 1 for true and 0 for false.
            if (pollSlaves)
            {
                Packet.Append(1);
            }
            else
            {
                Packet.Append(0);
            }

            Packet.UpdateLength();
        }

        /// <summary>
        /// Appends a single byte to indicate the parameter being requested is the 'PollSlaves' parameter
        /// </summary>
        /// <param name="pollSlaves">a 8-bit value that includes the value whether slaves are being polled, though all other bits are 0</param>
        /// <exception cref="InvalidOperationException">thrown if parameter is added when packet is too long; or
        /// if packet is completed and closed; or if packet was never initialized (opened)</exception>
        public void SetPollSlaves(byte pollSlaves)
        {
            // The same seven-byte limit as the bool overload applies here.
            if (Packet.GetCompletePortion().Count >= 7)
            {
                throw new InvalidOperationException();
            }

            // The raw byte is sent as given; its other bits are not checked or masked.
            Packet.Append(pollSlaves);

            Packet.UpdateLength();
        }
    }
}
