namespace Portable.SolreRex.Serialize
{
    /// <summary>
    /// The base representation of a packet formatter.  The intent is to provide subclasses with a foundation to prettify creation of packets
    /// </summary>
    public abstract class PacketFormatter
    {
        /// <summary>
        /// Gets the packet this packet formatter manipulates
        /// </summary>
        public Packet Packet
        {
            get;
            // Only subclasses assign the packet, and they do so in CreatePacket.
            protected set;
        }

        /// <summary>
        /// Instantiates the packet as may be needed by the particular implementation
        /// </summary>
        /// <param name="address">the bus address that will receive the packet</param>
        public abstract void CreatePacket(byte address);

        /// <summary>
        /// Calculates the Crc and populates the reserved location and adjusts the length
        /// </summary>
        /// <exception cref="PacketException">if header is invalid; or if length field is incorrec</exception>
        public virtual void CompletePacket()
        {
            // This must run after the last append and UpdateLength, since the CRC covers the bytes
            // present at this point.
            PacketCrc.ApplyCrc(Packet);
        }
    }
}
