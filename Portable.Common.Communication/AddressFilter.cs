/*
 * Packet filter that accepts a packet only when its SourceAddress equals the byte address given at
 * construction.
 */
using Portable.SolreRex;

namespace Portable.Common.Communication
{
    public class AddressFilter : IPacketFilter
    {
        public byte Address { get; private set; }

        public AddressFilter(byte address)
        {
            Address = address;
        }

        public bool Apply(Packet packet)
        {
            return packet.SourceAddress == Address;
        }
    }
}
