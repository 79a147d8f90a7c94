namespace Portable.SolreRex.Serialize
{
    /// <summary>
    /// Used as the last packet before communications with the device are aborted
    /// </summary>
    public class DisconnectPacketFormatter : PacketFormatter
    {
        /// <summary>
        /// The theoretical total packet length for a disconnect packet
        /// </summary>
        public const int MaxPacketLength = 10;

        /// <summary>
        /// Instantiates the packet, if it does not already exist; sets the maximum length, per the constant defined
        /// </summary>
        /// <param name="address">the bus address application is sending this message to</param>
        public override void CreatePacket(byte address)
        {
            // The packet is created once; later calls keep the first address.
            if (Packet == null)
            {
                // The 10-byte cap fits a header and CRC with no payload.
                Packet = new Packet(PacketType.Disconnect, MaxPacketLength);
                Packet.InitializeHeader(address);
            }
        }
    }
}
