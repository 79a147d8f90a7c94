namespace Portable.SolreRex.Serialize
{
    using System;
    using Portable.SolreRex.Parameters;

    /// <summary>
    /// Formats a parameter set packet and provides functions that allow also provide encoding
    /// </summary>
    public class ParameterSetFormatter : PacketFormatter
    {
        /// <summary>
        /// Instantiates the packet's object; sets the initial maximum length equal to <see cref="Portable.SolreRex.Packet.DefaultMaxPacketLength"/>; sets the packet type to <see cref="PacketType.ParameterSet"/>
        /// </summary>
        /// <param name="address">[deprecated] - the bus address application is sending this message to</param>
        public override void CreatePacket(byte address)
        {
            Packet = new Packet(PacketType.ParameterSet);
            Packet.InitializeHeader(address);
        }

        /// <summary>
        /// Adds the pertinent bytes to the packet
        /// </summary>
        /// <param name="parameterId">id of the parameter value to be added</param>
        /// <param name="value">value to be added</param>
        public void Add(ushort parameterId, DateTime value)
        {
            Packet.Append(BitConverter.GetBytes(parameterId));

            // A DateTime is always encoded as 7 bytes after its id and length byte.
            var dataLength = 7;
            Packet.Append((byte)dataLength);

            var dataBytes = new byte[dataLength];
            
            /* year */
            dataBytes[0] = (byte)(value.Year - 2000);
            /* month */
            dataBytes[1] = (byte)(value.Month - 1);
            /* day */
            dataBytes[2] = (byte)value.Day;
            /* hour */
            dataBytes[3] = (byte)value.Hour;
            /* minute */
            dataBytes[4] = (byte)value.Minute;
            /* second */
            dataBytes[5] = (byte)value.Second;
            /* day of week */ 
            if (value.DayOfWeek == DayOfWeek.Sunday)
            {
                dataBytes[6] = 6;
            }
            else
            {
                dataBytes[6] = (byte)((int)value.DayOfWeek - 1);
            }

            Packet.Append(dataBytes);
            Packet.UpdateLength();
        }

        /// <summary>
        /// Adds the pertinent bytes to the packet
        /// </summary>
        /// <param name="parameterId">id of the parameter value to be added</param>
        /// <param name="dataBytes">value to be added</param>
        public void Add(ushort parameterId, byte[] dataBytes)
        {
            Packet.Append(BitConverter.GetBytes(parameterId));

            // The length is written as one byte, so more than 255 data bytes would wrap the length
            // and no longer match the bytes that follow.
            Packet.Append((byte)dataBytes.Length);
            Packet.Append(dataBytes);
            Packet.UpdateLength();
        }

        /// <summary>
        /// Adds the pertinent bytes to the packet
        /// </summary>
        /// <param name="parameter">CommandControl parameter to be added</param>
        /// <exception cref="InvalidOperationException">if packet is too large to accomodate bytes</exception>
        public void Add(ControllerParameter parameter)
        {
            Add((ushort)parameter.Descriptor.Id, parameter.GetBytes());
        }
    }
}
