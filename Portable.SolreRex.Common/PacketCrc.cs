using Portable.Common.ErrorChecking;

namespace Portable.SolreRex
{
    public static class PacketCrc
    {
        /// <summary>
        /// Appends the CRC-32 of every byte written so far, seeded with 0xFFFFFFFF.
        /// </summary>
        public static void ApplyCrc(Packet packet)
        {
            var portion = packet.GetCompletePortion();
            var buffer = portion.Array;
            packet.Append(Crc32.calculate_crc32(0xFFFFFFFF, ref buffer, portion.Offset, portion.Count));
        }
    }
}
