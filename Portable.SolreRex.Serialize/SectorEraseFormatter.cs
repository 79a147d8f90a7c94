namespace Portable.SolreRex.Serialize
{
    using System;

    /// <summary>
    /// Formats a sector erase formatter for writing to the bus
    /// </summary>
    public class SectorEraseFormatter : PacketFormatter
    {
        /// <summary>
        /// Overrides default <see cref="Packet.DefaultMaxPacketLength"/>
        /// </summary>
        public const int MaximumLength = 0x10;

        /// <summary>
        /// The maximum sector quantity
        /// </summary>
        public const int MaxSectors = 6;

        /// <summary>
        /// Initializes the packet
        /// </summary>
        /// <param name="address">the bus address that the masterAddress message will be targetted at</param>
        public override void CreatePacket(byte address)
        {
            // A 16-byte cap with at most 6 sector bytes leaves 10 for the header and CRC.
            Packet = new Packet(PacketType.SectorErase, MaximumLength);
            Packet.InitializeHeader(address);
        }

        /// <summary>
        /// Appends the passed in byte array to the packet
        /// </summary>
        /// <param name="sectors">the sectors to be erased</param>
        /// <exception cref="ArgumentException">if more than <see cref="MaxSectors"/> sectors are given</exception>
        public void AddData(byte[] sectors)
        {
            // Duplicate or empty sector lists pass this check unchanged, and a null array throws a
            // NullReferenceException here.
            if (sectors.Length > MaxSectors)
            {
                throw new ArgumentException("Too many sectors specified");
            }

            Packet.Append(sectors);
            Packet.UpdateLength();
        }
    }
}
