/*
 * Event data carrying one received packet, passed with PacketReceived, as
 * SlaveDeviceConnection.ReceivePacket raises it.
 */
using System;
using Portable.SolreRex;

namespace Portable.Common.Communication
{
    public class PacketReceivedEventArgs:EventArgs
    {
        public readonly ReceivedPacket ReceivedPacket;

        public PacketReceivedEventArgs(ReceivedPacket p)
        {
            ReceivedPacket = p;
        }
    }
}
