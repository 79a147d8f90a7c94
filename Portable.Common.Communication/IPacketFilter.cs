/*
 * Predicate deciding whether a Packet passes; AddressFilter matches on source address.
 */
using Portable.SolreRex;

namespace Portable.Common.Communication
{
    public interface IPacketFilter
    {
        bool Apply(Packet packet);
    }
}
