namespace Portable.SolreRex.Serialize
{
    using System;
    using Portable.SolreRex.Parameters;

    /// <summary>
    /// Serializes parameter requests that appear to be read requests ie. they are missing a length
    /// </summary>
    public class ParameterReadFormatter : PacketFormatter
    {
        /// <summary>
        /// Instantiates the packet's object; sets the initial maximum length equal to <see cref="Packet.DefaultMaxPacketLength"/>; sets the packet type to <see cref="PacketType.ParameterRead"/>
        /// </summary>
        /// <param name="address">the bus address application is sending this message to [not used]</param>
        public override void CreatePacket(byte address)
        {
            // No header is written here. Initialize must be called before Add, or the appended ids
            // come before the header.
            Packet = new Packet(PacketType.ParameterRead);
        }

        /// <summary>
        /// Resets the packet to the parameter read type and initializes its header for the given address
        /// </summary>
        /// <param name="address">device that is receiving the packet</param>
        public void Initialize(byte address)
        {
            // Reset lets one formatter instance be reused for a new request without building
            // another packet.
            Packet.Reset(PacketType.ParameterRead);
            Packet.InitializeHeader(address);
        }

        /// <summary>
        /// Adds the pertinent bytes to the packet
        /// </summary>
        /// <param name="parameter">parameter value to be added</param>
        /// <exception cref="InvalidOperationException">if parameter's length makes packet too long</exception>
        public void Add(ControllerParameter parameter)
        {
            var parameterId = (ushort)parameter.Descriptor.Id;
            // Each read request is only a 2-byte id, with no length or value bytes.
            Packet.Append(BitConverter.GetBytes(parameterId));
            Packet.UpdateLength();
        }

        /// <summary>
        /// Adds the pertinent bytes to the packet
        /// </summary>
        /// <param name="parameterId">id of the parameter value to be added</param>
        public void Add(ushort parameterId)
        {
            Packet.Append(BitConverter.GetBytes(parameterId));
            Packet.UpdateLength();
        }
    }
}
