namespace Portable.SolreRex.Serialize
{
    /// <summary>
    /// A packet used to instruct the device to reset itself.
    /// </summary>
    public class RebootPacketFormatter : PacketFormatter
    {
        /// <summary>
        /// The size in bytes of the payload for a reboot packet
        /// </summary>
        public const int PayloadSize = 0;

        /// <summary>
        /// The theoretical total packet length for a reboot packet
        /// </summary>
        public const int MaxPacketLength = 0x0A;

        /// <summary>
        /// Instantiates the packet if that has not already been done; limits the maximum packet length as defined in <see cref="MaxPacketLength"/>; sets the packet type as defined by <see cref="PacketType.Reboot"/>; initializes packet header
        /// </summary>
        /// <param name="address">the address of the device that is being rebooted</param>
        public override void CreatePacket(byte address)
        {
            // The packet is created once, so the first address given stays in effect.
            if (Packet == null)
            {
                // With a payload of 0 bytes, the header and CRC fill all 10 bytes.
                Packet = new Packet(PacketType.Reboot, MaxPacketLength);
                Packet.InitializeHeader(address);
            }
        }
    }
}
