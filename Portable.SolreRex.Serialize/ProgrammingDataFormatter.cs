namespace Portable.SolreRex.Serialize
{
    /// <summary>
    /// Formats a device programming data packet
    /// </summary>
    public class ProgrammingDataFormatter : PacketFormatter
    {
        /// <summary>
        /// Initializes the packet
        /// </summary>
        /// <param name="address">the bus address that the masterAddress message will be targetted at</param>
        public override void CreatePacket(byte address)
        {
            // No size is given, so the default maximum length limits how much data AddData can
            // take.
            Packet = new Packet(PacketType.ProgrammingData);
            Packet.InitializeHeader(address);
        }

        /// <summary>
        /// Appends the given data bytes to the packet
        /// </summary>
        public void AddData(byte[] data)
        {
            // The data is appended unchecked, so its length is limited only by the packet's own
            // maximum.
            Packet.Append(data);
            Packet.UpdateLength();
        }
    }
}
