using System;

namespace Portable.SolreRex
{
    /// <summary>
    /// A packet being received: bytes are appended to Packet until it is complete.
    /// </summary>
    public class ReceivedPacket
    {
        public ReceivedPacket()
        {
            Packet = new Packet(default(PacketType));
        }

        public Packet Packet { get; private set; }

        public DateTime? CompletedAt { get; private set; }

        public void ReceiveComplete()
        {
            CompletedAt = DateTime.Now;
        }
    }
}
