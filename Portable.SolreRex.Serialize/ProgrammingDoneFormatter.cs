namespace Portable.SolreRex.Serialize
{
    /// <summary>
    /// Overrides default <see cref="MaximumLength"/>, deprecrates the data bytes, changes the packet type
    /// </summary>
    public class ProgrammingDoneFormatter : PacketFormatter
    {
        /// <summary>
        /// Maximum legnth of the packet to allocate memory for
        /// </summary>
        public const int MaximumLength = 0x0A;

        /// <summary>
        /// Initializes the packet
        /// </summary>
        /// <param name="address">the bus address that the masterAddress message will be targetted at</param>
        public override void CreatePacket(byte address)
        {
            // At 10 bytes, the packet holds no payload beyond the header and CRC.
            Packet = new Packet(PacketType.ProgrammingDone, MaximumLength);
            Packet.InitializeHeader(address);
        }
    }
}
